using UnityEngine;

/// <summary>
/// Plays the Quit animation at start unless the player has chosen No before.
/// </summary>
public class supportDialog : MonoBehaviour {
	
	private bool noSupport;

	void Start ()
	{
		// A missing key reads as 0, that is false, so the dialog shows until SelectedNo stores
		// true.
		noSupport=PlayerPrefsX.GetBool("NoSupport");
		if (noSupport==false)
		{
		animation.Play("Quit");
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void SelectedNo()
	{
		PlayerPrefsX.SetBool("NoSupport", true);
	}
	
	public class PlayerPrefsX  
	{
		public static void SetBool(string name, bool booleanValue) 
		{
			
			PlayerPrefs.SetInt(name,booleanValue ? 1 : 0);
			
		} 
		
		// Get a bool from player prefs stored as int
		public static bool GetBool(string name) 
		{
			return PlayerPrefs.GetInt(name) == 1 ? true : false;
		}
		
		
		// Get a bool from player prefs stored as int with a default value 
		public static bool GetBool(string name, bool defaultValue) 
		{
			if (PlayerPrefs.HasKey(name)) 
			{
				return GetBool(name);
			}
			return defaultValue;
		}
	}
}
