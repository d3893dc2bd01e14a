/*
 * Each frame, reads the star count from the ScoreSubmitter on the main camera and shows the
 * matching sprite for 0 to 3 stars. A count outside 0 to 3 leaves the current sprite as it is.
 */
using UnityEngine;

public class StarrScore : MonoBehaviour {

int starcount;
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		starcount = Camera.mainCamera.GetComponent<ScoreSubmitter>().star;
		
		if(starcount == 3)
		{
			gameObject.GetComponent<UISlicedSprite>().spriteName = "3yil";
		}
		
		if(starcount == 2)
		{
			gameObject.GetComponent<UISlicedSprite>().spriteName = "2yil";
		}
		
		if(starcount == 1)
		{
			gameObject.GetComponent<UISlicedSprite>().spriteName = "1yil";
		}
		
		if(starcount == 0)
		{
			gameObject.GetComponent<UISlicedSprite>().spriteName = "0yil";
		}
		
	}
}
