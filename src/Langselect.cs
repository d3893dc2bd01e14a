/*
 * Selects the UI language from the public eng flag, Turkish when it is true and English otherwise,
 * and writes the choice to PlayerPrefs on every frame. At start, a saved "Turkish" sets eng to
 * true.
 */
using UnityEngine;

public class Langselect : MonoBehaviour {

	public bool tr = false;
	public bool eng = false;
	
	private string currentlang;
	
	void Start()
	{
		currentlang = PlayerPrefs.GetString ("currentlang");
		if(currentlang == "Turkish")
		{
			eng = true;
		}else{
			eng = false;
		}
	}
	
	void Update()
	{
		// tr becomes !eng and eng is then recomputed as !tr, which leaves eng as it was, so
		// exactly one of the two blocks below runs.
		tr = !eng;
		eng = !tr;
		
		if(tr == true)
		{
			
			Localization.instance.currentLanguage = "English";
			currentlang = "English";
			PlayerPrefs.SetString ("currentlang",currentlang);
			
		}
		
		if(eng == true)
		{
			
			Localization.instance.currentLanguage = "Turkish";
			currentlang = "Turkish";
			PlayerPrefs.SetString ("currentlang",currentlang);
			
		}
	}
	
	
}
