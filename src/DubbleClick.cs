/*
 * Pairs two pressure pads that each cast a 0.2-unit upward ray for a "canli"-tagged collider. open
 * latches true once both pads report selfOpen and this pad's timer has passed 0.2 seconds.
 */
using UnityEngine;

public class DubbleClick : MonoBehaviour {
	
	RaycastHit hit;
	Vector3 upRay;
	public GameObject otherbutton;
	public bool selfOpen=false;
	public bool open=false;
	float timer=0;
	
	void Start () {
		upRay = transform.TransformDirection(Vector3.up);
		
	}
	void Update () {
		
		if (Physics.Raycast (transform.position, upRay, out hit, 0.2f)) {
				
				if(hit.collider.tag=="canli"){
					if(timer>= 0.2)
						selfOpen=true;
					timer=timer+Time.deltaTime;
					}
				else{
					selfOpen=false;
					timer=0;
				}
				
				// Nothing here ever resets open, so once both pads have been held together it
				// stays true.
				if(otherbutton.GetComponent<DubbleClick>().selfOpen&&selfOpen)
					if(timer>= 0.2)
						open=true;
		}
		
		if (!Physics.Raycast (transform.position, upRay, out hit, 0.1f)){
			selfOpen=false;
			timer=0;
		}
		
	}
	
}
