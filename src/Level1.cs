/*
 * Holds a done flag, the same nested PlayerPrefs boolean helper as the mute scripts, and loadLvl,
 * which switches scenes; Start and Update are empty.
 */
using UnityEngine;

public class Level1 : MonoBehaviour {
    public bool done = true;

    public class PlayerPrefsX
    {
        public PlayerPrefsX() { }

        public static void SetBool(string name, bool booleanValue)
        {
            PlayerPrefs.SetInt(name, booleanValue ? 1:0);
        }

        public static bool GetBool(string name)
        {
            return PlayerPrefs.GetInt(name) == 1 ? true : false;
        }

        /// <summary>
        /// Returns defaultValue only when the key was never stored; otherwise 1 maps to true and
        /// anything else to false.
        /// </summary>
        public static bool GetBool(string name, bool defaultValue)
        {
            if (PlayerPrefs.HasKey(name))
            {
                return GetBool(name);
            }

            return defaultValue;
        }
    }	
	
	void Start () {
	
	}
	

    void loadLvl()
    {
        // Loads the scene at build index 1, replacing the current one.
        Application.LoadLevel(1);
    }



	
	void Update () {
        
		
	}
}
