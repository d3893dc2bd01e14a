using UnityEngine;

/// <summary>
/// Opens its configured links when pressed.
/// </summary>
public class linkopener : MonoBehaviour {
    public string fbLink1;
    public string fbLink2;
    public string webLink1;
    public bool fb;
    // Use this for initialization
	void Start () {
	
	}
	

    /// <summary>
    /// With fb set, both links open in turn; otherwise only the web link opens.
    /// </summary>
    void OpenLink()
    {
        if (fb)
        {
            Application.OpenURL(fbLink1);
            Application.OpenURL(fbLink2);
        }

        if (!fb)
        {
            Application.OpenURL(webLink1);
        }


    }

	// Update is called once per frame
	void Update () {
	
	}
}
