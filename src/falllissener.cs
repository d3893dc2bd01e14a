/*
 * Once either cube's rollC reports it has fallen, sets paused on the main camera's swipe component
 * every frame. On the first such frame only, it also plays the HUD animation, this object's
 * "succes" animation and its audio.
 */
using UnityEngine;

public class falllissener : MonoBehaviour {
	
	public GameObject c1;
	public GameObject c2;
	
	private bool flld = false;
	
	public GameObject hud;
	
	public AudioClip fail;
	
	void Start ()
	{
		// These lookups replace any cubes set in the Inspector.
		c1 = GameObject.Find("Cube2");
		c2 = GameObject.Find("Cube3");
	}
	
	void Update() {
	
		if(c1.GetComponent<rollC>().feld == true || c2.GetComponent<rollC>().feld == true)
		{
			Camera.mainCamera.GetComponent<swipe>().paused = true;
			if(flld == false)
			{
				hud.animation.Play("HUD");
				animation.Play("succes");
				flld = true;
				audio.Play();
			}
		}
		
	}
}
