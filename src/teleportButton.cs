/*
 * Acts as the sending pad of a teleporter pair, once. A 0.5-unit upward ray looks for a canli
 * object whose rollC is not flopping. When it finds one, it plays a sound, lifts that object one
 * unit per frame for ten frames, and on frame eleven moves it above otherButton, keeping its
 * height. It then sets done.
 */
using UnityEngine;

public class teleportButton : MonoBehaviour {
	private RaycastHit hit;
	private Vector3 upRay;
	private bool teleportit;
	private GameObject tpThatCube;
	public GameObject otherButton;
	private int counter;
	private bool tped;
	public bool done;
	public bool destination;

	void Start () {
		// The up direction is taken once, so later rotation of the button does not change the ray.
		upRay=transform.TransformDirection(Vector3.up);
	}
	// Update is called once per frame
	void Update () {

		if (!done && !destination)
		{
		
		if (Physics.Raycast(transform.position,upRay,out hit,0.5f))
		{

			if (hit.collider.tag=="canli" && hit.collider.GetComponent<rollC>().flopping==false)
			{
				teleportit = true;
				tpThatCube=hit.collider.gameObject;
				audio.Play();
			}
		}

		if (teleportit)
		{
			counter++;
			if (counter<=10)
			{
				tpThatCube.transform.Translate(new Vector3(0,1,0),Space.World);
			}
			
			if (counter>=11 && tped==false)
			{
				// Only x and z come from otherButton; y keeps the ten units of lift.
				tpThatCube.transform.position=new Vector3(otherButton.transform.position.x,tpThatCube.transform.position.y,otherButton.transform.position.z);
				tped=true;
				done=true;
			}
		}
		}
	}
}
