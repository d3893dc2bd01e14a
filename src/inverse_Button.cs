/*
 * Pad that flips the inversex and/or inversey flags on the rollC of a "canli"-tagged collider
 * found by a 0.5-unit upward ray, depending on xactive and yactive.
 */
using UnityEngine;

public class inverse_Button : MonoBehaviour {

	RaycastHit hit;
	Vector3 upRay;
	public bool xactive=false;
	public bool yactive=false;
	
	public float timer=0;
	bool toggledx=false;
	bool toggledy=false;
	bool used=false;
	void Start () {
		upRay = transform.TransformDirection(Vector3.up);
		
	}
	
	void Update() {
		
		
		if (Physics.Raycast (transform.position, upRay, out hit, 0.5f)) {
			// used is set on the first flip and never cleared, so each pad toggles a collider at
			// most once.
			if(!used ){
				if(hit.collider.tag=="canli"){
				timer=0;
				if(xactive&&!toggledx){
					toggledx=true;
					used=true;
					hit.collider.GetComponent<rollC>().inversex=!hit.collider.GetComponent<rollC>().inversex;
				}
				if(yactive&&!toggledy){
					toggledy=true;
					used=true;
					hit.collider.GetComponent<rollC>().inversey=!hit.collider.GetComponent<rollC>().inversey;
				}
				}
			}
			timer=timer+Time.deltaTime;
			// The toggled flags clear 0.4 seconds after the last reset of timer, though the used
			// check above already blocks further flips.
			if(timer>=0.4f){
				toggledx=false;
				toggledy=false;
			}
		}
		
	
	
	}
}
