/*
 * Keeps a single game-music object alive across scene loads. After goingtomenu is called, it
 * lowers the volume by 0.01 per frame, plays the side-panel closing animations once, and loads
 * scene 1 when the volume reaches 0.
 */
using UnityEngine;

public class gamemusichandler : MonoBehaviour {

	private bool gotomenuus = false;
	
	GameObject Sagtaraff;
	GameObject Soltaraff;
	
	bool animationplayed = false;
	
	
	/// <summary>
	/// Awake runs before Start renames the object, so a copy in a newly loaded scene finds the
	/// existing "GameMusicB" and destroys itself.
	/// </summary>
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		if(GameObject.Find("GameMusicB") != null)
		{
			Destroy(gameObject);
		}
	}
	
    void Start ()
	{
		
		gameObject.name = "GameMusicB";
		Sagtaraff = GameObject.Find("Sagtaraf");
		Soltaraff = GameObject.Find("Soltaraf");
	}
	
	// Update is called once per frame
	void Update () {
	
		if(gotomenuus == true)
		{
			gameObject.GetComponent<AudioSource>().volume -= 0.01f;
			
			if(animationplayed == false)
			{
			// The panels are looked up again here, so the ones in the current scene are used
			// rather than those found at Start.
			Sagtaraff = GameObject.Find("Sagtaraf");
			Soltaraff = GameObject.Find("Soltaraf");
				
			Sagtaraff.animation.Play("saganim2");
			Soltaraff.animation.Play("solanim2");
				
				animationplayed = true;
			}
			// AudioSource clamps volume to the range 0 to 1, so the repeated subtraction settles
			// at exactly 0 and this check can pass.
			if(gameObject.GetComponent<AudioSource>().volume == 0)
			{
				Application.LoadLevel(1);
				Destroy(gameObject);
			}
		}
	}
	
	public void goingtomenu()
	{
		gotomenuus = true;
	}
}
