/*
 * After the finish point reports fnished, this label and its sinemove motion are shown only while
 * ScoreSubmitter's stepstar is set. Each frame it also picks the centre that sinemove circles
 * around, based on timestar.
 */
using UnityEngine;

public class specStarcheck2 : MonoBehaviour {
	private GameObject fnishpoint;
	public GameObject intime;

	private Vector3 firstposi;
	void Start () {
		fnishpoint=GameObject.Find("fnishPoint");
		firstposi=transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		if (fnishpoint.GetComponent<Finish>().fnished)
		{
			if (Camera.mainCamera.GetComponent<ScoreSubmitter>().stepstar==false)
			{
				gameObject.GetComponent<UILabel>().enabled=false;
				gameObject.GetComponent<sinemove>().enabled=false;

			}

			if (Camera.mainCamera.GetComponent<ScoreSubmitter>().stepstar==true)
			{
				gameObject.GetComponent<UILabel>().enabled=true;
				gameObject.GetComponent<sinemove>().enabled=true;
			}


			// Without a time star, this label takes the intime object's sinemove centre and
			// circles where that label would. With one, it goes back to the local position saved
			// in Start.
			if (Camera.mainCamera.GetComponent<ScoreSubmitter>().timestar==false)
			{
				gameObject.GetComponent<sinemove>().firstpos=intime.GetComponent<sinemove>().firstpos;
			}

			if (Camera.mainCamera.GetComponent<ScoreSubmitter>().timestar==true)
			{
				gameObject.GetComponent<sinemove>().firstpos=firstposi;
			}

		}
	}
}
