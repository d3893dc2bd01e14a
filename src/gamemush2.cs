/*
 * dolayli starts the fade back to the menu on the lasting music object named "GameMusicB".
 */
using UnityEngine;

public class gamemush2 : MonoBehaviour {

	void Start () {
	
	}
	void Update () {
	
	}
	
	void dolayli()
	{
		GameObject.Find ("GameMusicB").GetComponent<gamemusichandler>().goingtomenu();
	}
}
