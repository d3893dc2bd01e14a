/*
 * A clickable mute button that loads the "MuteMusic" flag at start and shows mutedText or
 * unMutedText on its material every frame to match it. When the left mouse button is released and
 * a ray from the main camera hits this object's own collider, it flips the flag and saves it.
 * GetMute reads the same key every frame, so the saved flag sets the music volume.
 */
using UnityEngine;

public class Mutectrl : MonoBehaviour {

    public bool mute;
    public Texture mutedText;
    public Texture unMutedText;


    // Use this for initialization
	void Start () 
    {
        mute = PlayerPrefsX.GetBool("MuteMusic");
	}

    

	// Update is called once per frame
	void Update () 
    {



        if (mute == true)
        {
            gameObject.GetComponent<MeshRenderer>().material.mainTexture = mutedText;
        }
        

        if (mute == false)
        {
            gameObject.GetComponent<MeshRenderer>().material.mainTexture = unMutedText;
        }
        if(Input.GetMouseButtonUp(0))
        {

            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray reports only the nearest collider, so a collider in front of this object
            // takes the click instead.
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider == gameObject.collider)
                {
                    mute = !mute;
                    PlayerPrefsX.SetBool("MuteMusic", mute);
                    Debug.Log(PlayerPrefsX.GetBool("MuteMusic",mute));

                }
            }
        }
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

        /// <summary>
        /// Returns defaultValue only when the key was never saved; otherwise it uses the same rule
        /// as GetBool(name), where 1 means true.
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
}
