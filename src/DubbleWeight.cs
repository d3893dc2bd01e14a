using UnityEngine;

/// <summary>
/// Switch that opens only under two stacked cubes: the resting cube on it must carry the other
/// cube for times seconds.
/// </summary>
public class DubbleWeight : MonoBehaviour {
	RaycastHit hit;
	Vector3 upRay;
	public bool open;
	public float timer;
	public float times = 0.2f;

	void Start () {
		upRay = transform.TransformDirection(Vector3.up);
	}

	void Update () {
		if (Physics.Raycast(transform.position, upRay, out hit, 0.5f) && hit.collider.tag == "canli"
			&& !hit.collider.GetComponent<rollC>().flopping && hit.collider.GetComponent<rollC>().conmytop) {
			timer += Time.deltaTime;
			if (timer >= times) {
				open = true;
			}
		} else {
			open = false;
			timer = 0;
		}
	}
}
