/*
 * Slides the gate by (x, y, z) in steps of pos/slowness while the button's DubbleClick component
 * reports open, and steps it back toward the start otherwise. The opening sound plays once, and
 * there is no delay or carrying of objects; offsets may be fractional.
 */
using UnityEngine;

public class Gatescript_dubble: MonoBehaviour {
	//Kapi Acildi mi?
	public bool gateopen = false;
	Vector3 pos;
	
	public float x = 0;
	public float y = 0;
	public float z = 0;
	public int slowness = 10;
	Vector3 gotoo;
	Vector3 firstpos;
	
	bool played = false;
	public GameObject button;
	void Start ()
	{
		pos = new Vector3(x,y,z);
		gotoo = this.transform.position;
		firstpos = this.transform.position;
		gotoo += pos;
	}

	void Update ()
	{
		// gateopen is overwritten from the button on every frame, so a value set in the Inspector
		// does not last.
		gateopen = button.GetComponent<DubbleClick>().open;
		if(gateopen == true)
		{
			if(played == false)
			{
				this.audio.Play();
				played = true;
			}
			if(transform.position != gotoo)
			{
				this.transform.Translate(pos/slowness, Space.World);
			}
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
