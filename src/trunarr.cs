using UnityEngine;

/// <summary>
/// Rotates by vec degrees each frame, so the speed depends on the frame rate.
/// </summary>
public class trunarr : MonoBehaviour {
	public Vector3 vec=new Vector3(0,1,0);

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(vec);
	}
}
