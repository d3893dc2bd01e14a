/*
 * Every frame, finds the object named MusicPlayer2 and destroys it.
 */
using UnityEngine;


public class DestroyM2 : MonoBehaviour {

    GameObject m2;
	void Start () {
        
	}
	

	void Update () {
        m2 = GameObject.Find("MusicPlayer2");
        Destroy(m2);
	}
}
