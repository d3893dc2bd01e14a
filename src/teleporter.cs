/*
 * Once teleport sets telepo, lifts c1 and c2 two world units upward every frame from then on.
 */
using UnityEngine;

public class teleporter : MonoBehaviour {
	public GameObject c1;
	public GameObject c2;
	private bool telepo;

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		if (telepo==true)
		{
			c1.transform.Translate(new Vector3(0f,2f,0f),Space.World);
			c2.transform.Translate(new Vector3(0f,2f,0f),Space.World);
		}
	}
	
	private void teleport()
	{
		telepo=true;
	}
}
