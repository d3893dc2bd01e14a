/*
 * Holds only Lvl1, which loads the scene at build index 2.
 */
using UnityEngine;

public class splash : MonoBehaviour {
	void Start () 
	{
	}
	void Update () 
	{
	}
	
	private void Lvl1()
	{
		Application.LoadLevel(2);
	}
}
