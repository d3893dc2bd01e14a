/*
 * Every frame, sets the object's world rotation to -90 degrees about z, overriding any parent
 * rotation.
 */
using UnityEngine;

public class eyeholderscr : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
        transform.eulerAngles = new Vector3(0, 0, -90);
	}
}
