using UnityEngine;

/// <summary>
/// Keeps one music object alive across scene loads.
/// </summary>
public class maintehemehandler : MonoBehaviour {
    
    private GameObject mainb;

    void Awake(){
       
        DontDestroyOnLoad(gameObject);

        // A copy already named MainThemeB means another instance survived a load, so this one is
        // removed.
        if (GameObject.Find("MainThemeB") != null)
        Destroy(this.gameObject);
      
    }


	// Use this for initialization
	void Start () 
    {
        // Renaming happens in Start, after every Awake, so the first instance is not seen as its
        // own duplicate.
        gameObject.name = "MainThemeB";
	}

	// Update is called once per frame
	void Update () {

        
	}
}
