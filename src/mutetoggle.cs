/*
 * Holds the sound mute state, which is loaded from "soundset" at start. Mutefun flips the state,
 * sets the child UISprite to "muted sound" or "soundbutton", and saves it. mutecheck reads the
 * mute field every frame to set the listener volume.
 */
using UnityEngine;

public class mutetoggle : MonoBehaviour {

    public bool mute;
	// Use this for initialization
	void Start () 
    {
         // A key that was never saved reads as false, so sound starts unmuted on a first run.
         mute = PlayerPrefsX.GetBool("soundset");
        if (!mute)
        {
            gameObject.GetComponentInChildren<UISprite>().spriteName = "soundbutton";
        }

        if (mute)
        {
            gameObject.GetComponentInChildren<UISprite>().spriteName = "muted sound";
        }	
	}
	
	// Update is called once per frame
	void Update () 
    {

	}

    void Mutefun()
    {
        mute = !mute;
        
        if(!mute)
        {
            gameObject.GetComponentInChildren<UISprite>().spriteName = "soundbutton";
        }

        if(mute)
        {
            gameObject.GetComponentInChildren<UISprite>().spriteName = "muted sound";
        }
        PlayerPrefsX.SetBool("soundset", mute);
    }
    public class PlayerPrefsX
    {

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
}
