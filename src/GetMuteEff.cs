/*
 * Pins the attached UISlider at zero while the stored MuteEffects preference is true. A nested
 * helper stores booleans in PlayerPrefs as 1 or 0.
 */
using UnityEngine;

public class GetMuteEff : MonoBehaviour {

    public class PlayerPrefsX
    {
        public PlayerPrefsX() { }

        public static void SetBool(string name, bool booleanValue)
        {
            PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
        }

        public static bool GetBool(string name)
        {
            // A missing key reads as 0 in PlayerPrefs, so it counts as false, as does any value
            // other than 1.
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
        mute = PlayerPrefsX.GetBool("MuteEffects");
    }

	
	void Update () {
        // Read again every frame so a change to the preference applies while the slider is shown.
        mute = PlayerPrefsX.GetBool("MuteEffects");
        if (mute)
        {
            gameObject.GetComponent<UISlider>().sliderValue = 0;
        }
		
	}
}
