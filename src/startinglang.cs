using UnityEngine;

/// <summary>
/// Reads the saved language and sets it as both the starting and the current NGUI localization
/// language.
/// </summary>
public class startinglang : MonoBehaviour {
	
	private string lang;
	void Start () {
	lang=PlayerPrefs.GetString("currentlang");
	Localization.instance.startingLanguage=lang;
	Localization.instance.currentLanguage=lang;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
