/*
 * Drives one falling block each frame. It drops half a unit whenever nothing supports it, and it
 * reports that fall to the CubeCreator's c9C. While c9C says nothing is falling, the block can
 * slide one unit toward the middle. When it touches another c7-tagged block to the left or right,
 * it replaces itself with sonraki and asks c9C to play the counting sound.
 */
using UnityEngine;

public class c7C : MonoBehaviour {
	public GameObject sonraki;
	private RaycastHit hit;
	/// <summary>
	/// Starts at 2. dusbek lowers it once a second from two seconds after Start, so it goes below
	/// zero on the third call, about four seconds in.
	/// </summary>
	private int dusbekSan=2;

	// Use this for initialization
	void Start () {
		InvokeRepeating("dusbek", 2,1);	
	}
	
	private void dusbek()
	{
		dusbekSan--;
	}
	// Update is called once per frame
	void Update () {
		GameObject creator=GameObject.Find("CubeCreator");
		Vector3 left= transform.TransformDirection(Vector3.left);
		Vector3 right= transform.TransformDirection(Vector3.right);
		Vector3 down = transform.TransformDirection(Vector3.down);
		if (creator.GetComponent<c9C>().fall==false)
		{
		// Sliding starts only after the countdown is negative. It moves only blocks above y 6 that
		// lie left of x 3 or right of x 6, each one unit inward, and only when a 1-unit ray finds
		// nothing in the way.
		if (dusbekSan<0)
		{
		if (transform.position.x<3)
		{
			if (transform.position.y>6)
			{
				if(!Physics.Raycast(transform.position,right,out hit,1))
				{
					transform.Translate(1,0,0);	
				}
			}
		}
		if (transform.position.x>6)
		{
			if(transform.position.y>6)
			{
				if(!Physics.Raycast(transform.position,left,out hit, 1))
				{
					transform.Translate(-1,0,0);
				}
			}
		}
		}

		// A left match returns at once so that the right check cannot spawn a second sonraki this
		// frame, because Destroy only takes effect at the end of the frame.
		if ( Physics.Raycast(transform.position,left,out hit,1))
		{
			if (hit.collider.gameObject.CompareTag("c7"))
			{
				Instantiate(sonraki,transform.position,transform.rotation);

				creator.GetComponent<c9C>().counting=true;
				Destroy(gameObject);
				return;
			}
		}

		if ( Physics.Raycast(transform.position,right,out hit,1))
		{
			if (hit.collider.gameObject.CompareTag("c7"))
			{
				Instantiate(sonraki,transform.position,transform.rotation);

				creator.GetComponent<c9C>().counting=true;
				Destroy(gameObject);
			}
		}
		}




		// This step runs even while fall is set. When the 0.51-unit downward ray hits nothing, the
		// block raises fall7, which c9C clears at the end of its own Update, and drops half a
		// unit.
		if (!Physics.Raycast(transform.position, down,out hit,0.51f))
		{
				creator.GetComponent<c9C>().fall7=true;
				transform.Translate(0,-0.5f,0);
		}
		else
		{
		}
		
	}
}
