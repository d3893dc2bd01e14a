/*
 * Turns on whichever of this object's UILabel and UISprite exist once the scoreshow on
 * "successcore" reports newhigh; nothing here turns them off again.
 */
using UnityEngine;

public class newhscore : MonoBehaviour {
    
    GameObject scorelabel;
	// Use this for initialization
	void Start () 
    {
        scorelabel = GameObject.Find("successcore");
	}
	
	// Update is called once per frame
	void Update () {
       
        if (scorelabel.GetComponent<scoreshow>().newhigh)
        {
            if (gameObject.GetComponent<UILabel>())
            {
                gameObject.GetComponent<UILabel>().enabled = true;
            }

            if (gameObject.GetComponent<UISprite>())
            {
                gameObject.GetComponent<UISprite>().enabled = true;
            }
        }
	}
}
