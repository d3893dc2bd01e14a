/*
 * Sets the next scene to the current index plus 1. Gotonext starts a counter, and half a second
 * later Update loads that scene. playgoing starts the "saganim2" and "solanim2" animations on
 * "Sagtaraf" and "Soltaraf".
 */
using UnityEngine;

public class nextlevel : MonoBehaviour {


    public int nextlvl;
    private GameObject Sagtaraff;
    private GameObject Soltaraff;
    private int loadedlevel;
    private bool gotonextlevel;
    private float counter;
	// Use this for initialization
	void Start () 
    {
        Sagtaraff = GameObject.Find("Sagtaraf");
        Soltaraff = GameObject.Find("Soltaraf");

        loadedlevel = Application.loadedLevel;

        // This overwrites nextlvl, so a value set in the inspector is not used.
        nextlvl = loadedlevel + 1;
      
          
      
	}	

	// Update is called once per frame
	void Update () 
    {
        if (gotonextlevel)
        {
            counter = counter + Time.deltaTime;
            Debug.Log(counter);
            
            

            if (counter >= 0.5)
            {
                Application.LoadLevel(nextlvl);
            }
        }
	}

    void Gotonext()
    {
        gotonextlevel = true;
        
        

    }


    void playgoing()
    {
        Sagtaraff.animation.Play("saganim2");
        Soltaraff.animation.Play("solanim2");
    }

}
