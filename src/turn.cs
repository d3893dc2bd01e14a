using UnityEngine;

/// <summary>
/// Spins around local z by speed each frame, so it is frame-rate dependent.
/// </summary>
public class turn : MonoBehaviour {
	public float speed;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAroundLocal(new Vector3(0,0,1),speed);
	}
}
