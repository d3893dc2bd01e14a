/*
 * Runs a menu button. Escape quits, and releasing the left mouse over this object's own collider
 * plays its playbut animation. Each frame its AudioSource volume is set to 0 or 1 from the
 * MusicMute object's mute flag.
 */
using UnityEngine;

public class playButton : MonoBehaviour {
	void Start ()
	{
	}
void Update () 
	{

		if (Input.GetKeyDown(KeyCode.Escape))
		{ Application.Quit(); }

		if (Input.GetMouseButtonUp (0)) {
						RaycastHit hit;
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			if (hit.collider==gameObject.collider)
			{
				animation.Play("playbut");
				Debug.Log("basti");
			}
						}
				}

		if (GameObject.Find("MusicMute").GetComponent<Mutectrl>().mute==true)
		{
			gameObject.GetComponent<AudioSource>().volume=0;
		}
		
		if (GameObject.Find("MusicMute").GetComponent<Mutectrl>().mute==false)
		{
			gameObject.GetComponent<AudioSource>().volume=1;
		}
		
	}
	
	
	private void loadlvl()
	{
		Application.LoadLevel(1);
	}
}
