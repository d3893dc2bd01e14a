/*
 * Each frame, copies the attached UISlider's value into the volume of the AudioSource on the
 * object named MusicPlayer. While the stored MuteMusic preference is true, it first forces the
 * slider to zero.
 */
using UnityEngine;

public class GetMuteMus : MonoBehaviour {

    public class PlayerPrefsX
    {
        public PlayerPrefsX() { }

        public static void SetBool(string name, bool booleanValue)
        {
            PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
        }

        public static bool GetBool(string name)
        {
            return PlayerPrefs.GetInt(name) == 1 ? true : false;
        }

        public static bool GetBool(string name, bool defaultValue)
        {
            if (PlayerPrefs.HasKey(name))
            {
                return GetBool(name);
            }

            return defaultValue;
        }
        
    }


    bool mute;

    void Start()
    {
        mute = PlayerPrefsX.GetBool("MuteMusic");
    }
	
	void Update () {
        mute = PlayerPrefsX.GetBool("MuteMusic");
        if (mute)
        {
            gameObject.GetComponent<UISlider>().sliderValue = 0;
        }
        GameObject a = GameObject.Find("MusicPlayer");
        // Runs after the mute check, so a muted frame sets volume to 0 at once; the slider value
        // maps straight to AudioSource volume, both on a 0 to 1 scale.
        a.GetComponent<AudioSource>().volume = gameObject.GetComponent<UISlider>().sliderValue;
		
	}
}
