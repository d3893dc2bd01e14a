/*
 * Slides a gate toward its start position plus the (x,y,z) offset while either linked button's
 * open flag is set, and back toward the start otherwise. Each frame it moves a tenth of the
 * offset.
 */
using UnityEngine;

public class GateScript : MonoBehaviour {
	public bool gateopen;
	Vector3 pos;
	public int x,y,z;
	Vector3 gotoo;
	Vector3 firstpos;
	public GameObject gateButton1,gateButton2;
	void Start () {
		pos=new Vector3(x,y,z);
		gotoo=transform.position;
		firstpos=transform.position;
		gotoo=gotoo+pos;
	}
	
	
	void Update () {
		if(gateButton1.GetComponent<gateButtonScr>().open||gateButton2.GetComponent<gateButtonScr>().open)
			gateopen=true;
		else 
			gateopen=false;
		if(gateopen){
			
			// Both ends are reached after exactly ten steps of pos/10, which is what these
			// inequality checks stop on.
			if(transform.position!=gotoo){
			transform.Translate(pos/10,Space.World);
			}
		}
		else
			if(transform.position!=firstpos)
			transform.Translate(-pos/10,Space.World);
	}
}
