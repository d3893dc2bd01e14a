/*
 * After goinglevel is called, fades out the theme source, plays the two side-panel closing
 * animations once, and then loads the level stored in levv. The volume drops 0.01 per frame, so
 * from 1 it takes about 100 frames; voll is clamped at 0, the value that triggers the load.
 */
using UnityEngine;

public class Mainmusichandler : MonoBehaviour {

	private GameObject maintm;
	private bool gotolevel = false;
	public int levv;
	float voll = 1;
	
	GameObject Sagtaraff;
	GameObject Soltaraff;
	
	bool animationplayed = false;
	
    void Start ()
	{
		maintm = GameObject.Find("MainTheme");
		
		Sagtaraff = GameObject.Find("Sagtaraf");
		Soltaraff = GameObject.Find("Soltaraf");
	}
	
	// Update is called once per frame
	void Update () {
	
		if(gotolevel == true)
		{
			maintm.GetComponent<AudioSource>().volume = voll;
			
			if(animationplayed == false)
			{
			Sagtaraff.animation.Play("saganim2");
				Soltaraff.animation.Play("solanim2");
				animationplayed = true;
			}
			voll -= 0.01f;
			if(voll <= 0)
			{
				voll = 0;
			}
		}
		// voll reaches 0 only during the fade; from then on LoadLevel is requested every frame
		// until the scene changes.
		if(voll == 0)
		{
			Application.LoadLevel(levv);
		}
	}
	
	/// <summary>
	/// The fade switches to the source on "MainThemeB" instead of the one found in Start.
	/// </summary>
	void goinglevel()
	{
		maintm = GameObject.Find ("MainThemeB");
		gotolevel = true;
	}
	
	void loaddlevel()
	{
		
	}
	
}
