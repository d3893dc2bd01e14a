/*
 * Plays "tuto_el" once, on the first frame the main camera's swipe is not paused, and destroys
 * this object once swipe reports swiped; lopa moves cube2 and cube3 to this object's position.
 */
using UnityEngine;

public class loppa : MonoBehaviour {
	public GameObject cube2;
	public GameObject cube3;
    public GameObject fingertip;
    private GameObject camer;
    private bool played;
	// Use this for initialization
	void Start () 
    {
        camer = GameObject.Find("Main Camera");
	}

	void lopa(){
		cube2.transform.position = gameObject.transform.position;
		cube3.transform.position = gameObject.transform.position;
	}

	// Update is called once per frame
	void Update () 
    {
        if (!played && camer.GetComponent<swipe>().paused == false)
        {
            animation.Play("tuto_el");
            played = true;
        }
        if (camer.GetComponent<swipe>().swiped)
        {
            Destroy(this.gameObject);
        }

	}
}
