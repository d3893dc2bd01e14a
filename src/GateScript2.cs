/*
 * Once the linked button is open and delay seconds have passed, plays the sound once and moves the
 * object by the (x,y,z) offset in slowness equal per-frame steps.
 */
using UnityEngine;

public class GateScript2 : MonoBehaviour {
	public bool gateopen;
	Vector3 pos;
	public int x=0,y=0,z=0;
	Vector3 gotoo;
	Vector3 firstpos;
	public GameObject button;
	bool played=false;
	int count=0;
	
	public float delay=0;
	float sc;
	
	
	
	public int slowness=10;
	void Start () {
		pos=new Vector3(x,y,z);
		gotoo=transform.position;
		firstpos=transform.position;
		gotoo=gotoo+pos;
	}
	
	
	void Update () {
		if(button.GetComponent<gateButtonScr>().open){
			if(sc>=delay){
			if(played==false){
				audio.Play();
				played=true;
				}
			if(count<slowness){
			transform.Translate(pos/slowness,Space.World);
				count=count+1;
			}
			}
			sc=sc+Time.deltaTime;
			
			if(count>=slowness){
				// After the full move the component disables itself, so the slide-back branch
				// below no longer runs.
				gameObject.GetComponent<GateScript2>().enabled=false;
			}
		}
		
		
		else
			if(transform.position!=firstpos)
			transform.Translate(-pos/slowness,Space.World);
	}
}
