/*
 * Handles a falling block that turns into sonraki when a c2-tagged collider is within one unit to
 * its left or right. Otherwise it drops half a unit per frame while a 0.51-unit downward ray finds
 * nothing.
 */
using UnityEngine;

public class vlaC : MonoBehaviour {
	public GameObject sonraki;
	private RaycastHit hit;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GameObject creator=GameObject.Find("CubeCreator");
		Vector3 left= transform.TransformDirection(Vector3.left);
		Vector3 right= transform.TransformDirection(Vector3.right);
		Vector3 down = transform.TransformDirection(Vector3.down);
		
		// A left match returns at once. A right match also calls Destroy but still runs the fall
		// step this frame, since Destroy waits until the end of the frame.
		if (Physics.Raycast(transform.position,left,out hit,1))
		{
			if (hit.collider.gameObject.CompareTag("c2"))
			{
				Instantiate(sonraki,transform.position,transform.rotation);
				Destroy(gameObject);
				return;
			}
		}
		
		if (Physics.Raycast(transform.position,right,out hit,1))
		{
			if (hit.collider.gameObject.CompareTag("c2"))
			{
				Instantiate(sonraki,transform.position,transform.rotation);
				Destroy(gameObject);
			}
		}
		
		if (!Physics.Raycast(transform.position, down,out hit,0.51f))
		{
			transform.Translate(0,-0.5f,0);
		}
		else
		{
		}
	}
}
