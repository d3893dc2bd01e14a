/*
 * Destroys its game object once three seconds of frame time have accumulated from its first
 * update.
 */
using UnityEngine;

public class Particledestroy : MonoBehaviour {

	float timer = 0;
	float timelimit = 3;
	
	void Start () {
		
	}
	
	void Update ()
	{
		timer += Time.deltaTime;
		if(timer >= timelimit)
		{
			Destroy(gameObject);
		}
	}
}
