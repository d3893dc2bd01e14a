using UnityEngine;

/// <summary>
/// The selection arrow: stays 1.5 above its cube and goes when the cube is no longer selected.
/// </summary>
public class Arrowdest : MonoBehaviour {
	public GameObject mycube;

	void Update () {
		transform.position = mycube.transform.position + new Vector3(0, 1.5f, 0);
		if (!mycube.GetComponent<rollC>().CubeSelected) {
			Destroy(gameObject);
		}
	}
}
