using UnityEngine;

/// <summary>
/// Draws a three-point line through the three cubes each frame.
/// </summary>
public class linelerper : MonoBehaviour {
    public GameObject cube;
    public GameObject cube2;
    public GameObject cube3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The LineRenderer needs at least three positions set in its vertex count.
        gameObject.GetComponent<LineRenderer>().SetPosition(0,cube.transform.position);
        gameObject.GetComponent<LineRenderer>().SetPosition(1, cube2.transform.position);
        gameObject.GetComponent<LineRenderer>().SetPosition(2, cube3.transform.position);

	}
}
