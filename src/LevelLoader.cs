/*
 * Hands this button's level number to the Mainmusichandler on the object named "Loading", which
 * loads that level after its fade-out; the object is found in Start, so loadlevel needs Start to
 * have run.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {

	public int level;
private GameObject loading;

	
	void Start () {
		
		loading = GameObject.Find("Loading");
		
	}
	void Update () {
	
	}
	
	void loadlevel()
	{
		loading.GetComponent<Mainmusichandler>().levv = level;
	}
}
