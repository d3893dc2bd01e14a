/*
 * Plays the animation named by anim once, on the first frame that the Finish component on
 * "fnishPoint" reports finished; fnsd then stops any replay.
 */
using UnityEngine;

public class Fnishlistener : MonoBehaviour {

	private GameObject fnishpoint;
	private bool fnsd = false;
	public string anim = "succes";
	
	void Start () {
		fnishpoint = GameObject.Find("fnishPoint");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(fnishpoint.GetComponent<Finish>().fnished == true)
		{
			if(fnsd == false)
			{
		animation.Play(anim);
			}
			fnsd = true;
		}
	}
}
