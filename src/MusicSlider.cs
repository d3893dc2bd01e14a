/*
 * Keeps a music volume slider in step with a mute checkbox and the saved preference. At start it
 * restores the saved value, falling back to the slider's current value, and forces 0 if the box is
 * ticked. Each frame it holds the slider at 0 while ticked and otherwise saves its value. The
 * nested PlayerPrefsX reads and writes booleans as integer keys.
 */
using UnityEngine;

public class MusicSlider : MonoBehaviour
{
	public float musicSliderValue = 0;
	public GameObject musicCheckBox;
	
	void Start()
	{
		
		
		
		musicSliderValue = PlayerPrefs.GetFloat("musicSliderValue", gameObject.GetComponent<UISlider>().sliderValue);
		
		if(musicCheckBox.GetComponent<UICheckbox>().isChecked == true)
		{
			musicSliderValue = 0;
		}
		gameObject.GetComponent<UISlider>().sliderValue = musicSliderValue;
		
	}
	
	
	void Update()
	{
		
		if(musicCheckBox.GetComponent<UICheckbox>().isChecked == true)
		{
			
			// Nothing is saved while ticked, so storage keeps the level from before muting;
			// unticking leaves the slider at 0, and that 0 is saved on the next frame.
			gameObject.GetComponent<UISlider>().sliderValue = 0;
			
		}
		else
			PlayerPrefs.SetFloat("musicSliderValue", gameObject.GetComponent<UISlider>().sliderValue);
		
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
