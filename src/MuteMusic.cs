/*
 * Stores a UICheckbox's checked state in PlayerPrefs, using the game object's own name as the key.
 * It loads the state into the checkbox at start and writes it back every frame. An object named
 * MuteMusic or MuteEffects therefore writes the key that the matching slider script reads.
 */
using UnityEngine;

public class MuteMusic : MonoBehaviour {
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
    public bool mute;

    void Start()
    {
        // A missing key reads as false, so the checkbox starts unchecked the first time.
        mute = PlayerPrefsX.GetBool(gameObject.name);
        gameObject.GetComponent<UICheckbox>().isChecked = mute;
    }
    void lol()
    {
    }
	
	
	void Update () {
        
        // Together the two checks cover both states, so the preference is rewritten every frame
        // whether or not it changed. The default passed to GetBool is never used, because the key
        // has just been set.
        if (gameObject.GetComponent<UICheckbox>().isChecked)
        {
            mute = true;

            PlayerPrefsX.SetBool(gameObject.name, mute);
            Debug.Log(PlayerPrefsX.GetBool(gameObject.name, mute));
        }

        if (!gameObject.GetComponent<UICheckbox>().isChecked)
        {
            mute = false;

            PlayerPrefsX.SetBool(gameObject.name, mute);
            Debug.Log(PlayerPrefsX.GetBool(gameObject.name, mute));
        }

        // Logs the stored value once more, after the log inside whichever branch ran.
        Debug.Log(PlayerPrefsX.GetBool(gameObject.name));

        
	}
}
