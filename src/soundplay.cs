using UnityEngine;

/// <summary>
/// Effectplay is private and is reached by message. It plays the attached AudioSource.
/// </summary>
public class soundplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	private void Effectplay(){
		audio.Play();
	}
}
