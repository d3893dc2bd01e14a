/*
 * Eases this object toward followThat, closing about Time.deltaTime * 10 of the gap each frame,
 * and destroys it once the main camera's swipe reports swiped.
 */
using UnityEngine;

public class cubelerp : MonoBehaviour {
	
    public GameObject followThat;
    GameObject camer;
    // Use this for initialization
    void Start()
    {
        camer = GameObject.Find("Main Camera");
    }

	
	void Update () 
    {
        
        if (followThat)
            transform.position = Vector3.Lerp(transform.position, followThat.transform.position, Time.deltaTime * 10);


        if (camer.GetComponent<swipe>().swiped)
        {
            Destroy(this.gameObject);
        }
	}
}
