/*
 * Once the finish point reports fnished, shows or hides this object's UILabel each frame to match
 * the main camera's ScoreSubmitter timestar flag.
 */
using UnityEngine;

public class specStarcheck : MonoBehaviour {
	private GameObject fnishpoint;
	void Start () {
	fnishpoint=GameObject.Find("fnishPoint");
	}
	
	// Update is called once per frame
	void Update () {
		if (fnishpoint.GetComponent<Finish>().fnished)
		{
		if (Camera.mainCamera.GetComponent<ScoreSubmitter>().timestar==false)
			{
				gameObject.GetComponent<UILabel>().enabled=false;
			}
		
		if (Camera.mainCamera.GetComponent<ScoreSubmitter>().timestar==true)
			{
				gameObject.GetComponent<UILabel>().enabled=true;
			}
		}
	}
}
