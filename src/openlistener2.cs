/*
 * Fills this UISprite with the parent's DubbleWeight timer divided by times and destroys this
 * object at full fill; without that component the fill keeps its last value.
 */
using UnityEngine;

public class openlistener2 : MonoBehaviour
{


	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (gameObject.transform.parent.GetComponent<DubbleWeight>() != null)
        {
            gameObject.GetComponent<UISprite>().fillAmount = gameObject.transform.parent.GetComponent<DubbleWeight>().timer / gameObject.transform.parent.GetComponent<DubbleWeight>().times;
        }


        if (gameObject.GetComponent<UISprite>().fillAmount >= 1)
        {
            Destroy(gameObject);

        }
	}
}
