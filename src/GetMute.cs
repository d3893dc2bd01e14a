/*
 * Reads the saved "MuteMusic" flag every frame and sets this object's AudioSource volume to 0 when
 * it is set and to 1 otherwise, so a change saved by Mutectrl takes effect here on the next frame.
 */
using UnityEngine;

public class GetMute : MonoBehaviour 
{
    private bool gmute;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        gmute = PlayerPrefsX.GetBool("MuteMusic");
        Debug.Log(gmute);
        if (gmute)
        {
            gameObject.GetComponent<AudioSource>().volume = 0f;
           
        }

        if (!gmute)
        {
            gameObject.GetComponent<AudioSource>().volume = 1f;


        }
	}


    /// <summary>
    /// Stores booleans in PlayerPrefs as the integers 1 or 0; the one-argument GetBool reads any
    /// other value, including a key that was never saved, as false.
    /// </summary>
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
