/*
 * Loads scene index 1 on any frame that has a touch, or once more than 10 seconds have passed.
 */
using UnityEngine;

public class gotomainmenu : MonoBehaviour {

    private float timer;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(Input.touchCount > 0)
        {
            Application.LoadLevel(1);
            
        }
        timer = timer + Time.deltaTime;
        if(timer >10)
        {
            Application.LoadLevel(1);
        }
	}
}
