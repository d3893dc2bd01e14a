/*
 * Slides the gate by (x, y, z) in steps of pos/slowness while the button's DubbleWeight component
 * reports open, once delay seconds of open time have gone by. While the button stays closed it
 * steps back toward its starting position. A "canli" object within 1 unit above the moving gate
 * receives the offset and slowness through its rollC so it moves along.
 */
using UnityEngine;

public class GateScript4: MonoBehaviour {
	//Kapi Acildi mi?
	public bool gateopen = false;
	Vector3 pos;
	
	public int x = 0;
	public int y = 0;
	public int z = 0;
	public int slowness = 10;
	RaycastHit hit;
	public GameObject button;
	Vector3 gotoo;
	Vector3 firstpos;
	Vector3 upRay;
	
	bool played = false;
	public float delay = 0;
	private float sc = 0;
	void Start ()
	{
		pos = new Vector3(x,y,z);
		gotoo = this.transform.position;
		firstpos = this.transform.position;
		gotoo += pos;
		// upRay is fixed from the rotation at Start.
		upRay = transform.TransformDirection(Vector3.up);
	}

	void Update ()
	{
		if(button.GetComponent<DubbleWeight>().open == true)
		{
			if(sc>= delay)
			{
			if(played == false)
			{
				// The opening sound plays once per component lifetime, because played is not
				// cleared.
				this.audio.Play();
				played = true;
			}
			if(transform.position != gotoo)
			{
				if(Physics.Raycast(transform.position,upRay, out hit, 1f) && hit.collider.tag == "canli")
				{
					hit.collider.GetComponent<rollC>().tohere = pos;
					hit.collider.GetComponent<rollC>().slownes2 = slowness;
					hit.collider.GetComponent<rollC>().going = true;
				}
				this.transform.Translate(pos/slowness, Space.World);
			}
			}
			// Open time accumulates across openings and is not reset, so later openings start
			// without waiting.
			sc += Time.deltaTime;
		}
		else
		{
			if(transform.position != firstpos)
			{
				this.transform.Translate(-pos/slowness, Space.World);
			}
		}
	}
}
