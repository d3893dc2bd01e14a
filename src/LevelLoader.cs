using UnityEngine;

public class LevelLoader : MonoBehaviour {

	public int level;
private GameObject cam;

	
	void Start () {
		
		cam = GameObject.Find("Loading");
		
	}
	void Update () {
	
	}
	
	/// <summary>
	/// Only stores the scene index; Mainmusichandler loads it once its fade reaches zero.
	/// </summary>
	void loadlevel()
	{
		cam.GetComponent<Mainmusichandler>().levv = level;
	}
}
