/*
 * Every frame, sets the global AudioListener volume to 0 or 1 from the mutetoggle on "MuteButton"
 * and drives the quit dialog. Escape toggles the dialog, quitToggle opens it, noQuit closes it,
 * and yesQuit quits the application. quitanim1 and quitanim2 make the "Quit" and "Quit2"
 * animations on "QuitDialog" play once per change of state, not every frame.
 */
using UnityEngine;

public class mutecheck : MonoBehaviour {

    private GameObject MuteButt;
    public bool quitDialog;
    private bool quitanim1;
    /// <summary>
    /// Starts true so the closing animation does not play on the first frame, while the dialog is
    /// already closed.
    /// </summary>
    private bool quitanim2 = true;
    
	void Start () {
	   MuteButt = GameObject.Find("MuteButton"); 
	}

    void noQuit()
    {
        Debug.Log("bastiii");
        quitDialog = false;
    }
    void yesQuit()
    {
        Application.Quit();
    }

    void quitToggle() 
    {

        quitDialog = true;
    }
	
	// Update is called once per frame
	void Update () 
    {

        if (MuteButt.GetComponent<mutetoggle>().mute)
        {
            AudioListener.volume = 0f;
        }

        if (!MuteButt.GetComponent<mutetoggle>().mute)
        {
            AudioListener.volume = 1f;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quitDialog = !quitDialog;
        }
        if (quitDialog)
        {
            GameObject quitter = GameObject.Find("QuitDialog");
            if(!quitanim1)
            {
                quitter.animation.Play("Quit");
                quitanim1 = true;
            }
            quitanim2 = false;
        }
        if (!quitDialog)
        {
            GameObject quitter = GameObject.Find("QuitDialog");
            if (!quitanim2)
            {
                Debug.Log("ebenin");
                quitter.animation.Play("Quit2");
                quitanim2 = true;
            }
            quitanim1 = false;

        }
	}
}
