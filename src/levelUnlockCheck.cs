/*
 * Sets up one level-select button from saved progress. A locked level has its UIButton, each
 * UIButtonMessage and each UIButtonPlayAnimation disabled, and its background tinted black. The
 * background sprite is then chosen from the saved star count. Unlock state is read from the key in
 * levelName, while score and stars come from keys built from lvlName.
 */
using UnityEngine;

public class levelUnlockCheck : MonoBehaviour
{
	
	bool unlock;
	public string levelName;
	
	int score;
	int star;
	public string lvlName;
	
	private UIButtonMessage[] messages;
	private UIButtonPlayAnimation[] anim;
	
	void Start ()
	{
		// A missing key reads as false, so a level stays locked until 1 is stored under its key.
		unlock = PlayerPrefsX.GetBool(levelName);
		
		// These two keys count as unlocked whatever is stored.
		if(levelName == "level1unlock" || levelName == "level21unlock")
		{
			unlock = true;
		}
		
		if(unlock == false)
		{
			gameObject.GetComponent<UIButton>().enabled = false;
			
			// Only the components are disabled, so the button stays visible but its message and
			// animation components no longer run.
			messages = gameObject.GetComponents<UIButtonMessage>();
			anim = gameObject.GetComponents<UIButtonPlayAnimation>();
			
			
			foreach(UIButtonMessage m in messages)
			{
				m.enabled = false;
			}
			
			
			foreach(UIButtonPlayAnimation mm in anim)
			{
				mm.enabled = false;
			}
			
			
			// Opaque black multiplies the sprite to black, which marks the button as locked.
			transform.Find("Background").GetComponent<UISlicedSprite>().color = new Color(0,0,0,1);
		}
		
		// A level with no saved result reads 0 stars and gets "sliced_levelbut0"; values above 3
		// keep the sprite set in the scene.
		GetScore(lvlName);
		
		
		if(star == 0)
		{
			transform.Find("Background").GetComponent<UISlicedSprite>().spriteName = "sliced_levelbut0";
		}
		
		if(star == 1)
		{
			transform.Find("Background").GetComponent<UISlicedSprite>().spriteName = "sliced_levelbut1";
		}
		
		if(star == 2)
		{
			transform.Find("Background").GetComponent<UISlicedSprite>().spriteName = "sliced_levelbut2";
		}
		
		if(star == 3)
		{
			transform.Find("Background").GetComponent<UISlicedSprite>().spriteName = "sliced_levelbut3";
		}
		
	}
	
	private void GetScore(string lvlName)
	{
		// For lvlName "L" the keys are "L_score" and "L_star"; a missing key reads as 0.
		score = PlayerPrefs.GetInt(lvlName + "_score");
		star = PlayerPrefs.GetInt(lvlName + "_star");
		
	}
	
	void Update ()
	{
		
	}
	
	public class PlayerPrefsX {
	    public static void SetBool(string name, bool booleanValue) {
	        PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
	    }
		
	    public static bool GetBool(string name) {
	        return PlayerPrefs.GetInt(name) == 1 ? true : false;
	    }
		
	    public static bool GetBool(string name, bool defaultValue) {
	        if (PlayerPrefs.HasKey(name)) {
	            return GetBool(name);
	        }
			
	        return defaultValue;
	    }
	}
}
