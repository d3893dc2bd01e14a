/*
 * Shows this renderer only while the hintToggle on "HintButton" has hint_open set. PingPong rises
 * from 0 to 0.5 over half a second and falls back, so the alpha cycles between 0.1 and 0.6 once
 * per second.
 */
using UnityEngine;

public class hintBlink : MonoBehaviour
{

    private GameObject HintBut;
    private GameObject pre_camtarget;
    public GameObject camtarget;
    private bool camBack;
	// Use this for initialization
	void Start () 
    {
        HintBut = GameObject.Find("HintButton");
        pre_camtarget = Camera.mainCamera.GetComponent<IsometricCamera>().target;
        
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (HintBut.GetComponent<hintToggle>().hint_open)
        {
            renderer.enabled = true;
            renderer.material.color = new Color(1f, 1f, 1f, (0.1f + Mathf.PingPong(Time.time, 0.5f)));
        }
        else
        {
            renderer.enabled = false;
        }
	}

}
