/*
 * Turns the UIButton on this object off or on through DisableButton and EnableButton; Start and
 * Update do nothing.
 */
using UnityEngine;

public class disablebutton : MonoBehaviour {	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void DisableButton(){
		gameObject.GetComponent<UIButton>().isEnabled=false;
	}
	void EnableButton(){
		gameObject.GetComponent<UIButton>().isEnabled=true;
	}
}
