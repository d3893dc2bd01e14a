using UnityEngine;

/// <summary>
/// Same as c7C but for blocks tagged c8. Blocks only drift or merge while c9C.fall is false, so a
/// column settles before anything merges.
/// </summary>
public class c8C : MonoBehaviour {
	public GameObject sonraki;
	private RaycastHit hit;
	private int dusbekSan = 2;

	// Use this for initialization
	void Start () {
		InvokeRepeating("dusbek", 2, 1);	
	}
	
	private void dusbek()
	{
		dusbekSan--;
	}
	// Update is called once per frame
	void Update () {
		GameObject creator = GameObject.Find ("CubeCreator");
		Vector3 left = transform.TransformDirection (Vector3.left);
		Vector3 right = transform.TransformDirection (Vector3.right);
		Vector3 down = transform.TransformDirection (Vector3.down);
		if (creator.GetComponent<c9C>().fall==false)
		{
			// The counter reaches below zero about four seconds after Start, because
			// InvokeRepeating first fires at two seconds and then every second.
			if (dusbekSan < 0)
			{
				if (transform.position.x < 3)
				{
					if (transform.position.y > 6)
					{
						if (!Physics.Raycast (transform.position, right, out hit, 1))
						{
							transform.Translate (1, 0, 0);	
						}
					}
				}
				if (transform.position.x > 6)
				{
					if (transform.position.y > 6)
					{
						if (!Physics.Raycast (transform.position, left, out hit, 1))
						{
							transform.Translate (-1, 0, 0);
						}
					}
				}
			}

			// A left match and a right match can both happen in one frame, and Destroy only takes
			// effect at the end of the frame, so a left match returns before the right check.
			if (Physics.Raycast (transform.position, left, out hit, 1))
			{
				if (hit.collider.gameObject.CompareTag ("c8"))
				{
					Instantiate (sonraki, transform.position, transform.rotation);

					creator.GetComponent<c9C>().counting=true;
					Destroy (gameObject);
					return;
				}
			}
			
			if (Physics.Raycast (transform.position, right, out hit, 1))
			{
				if (hit.collider.gameObject.CompareTag ("c8"))
				{
					Instantiate (sonraki, transform.position, transform.rotation);

										creator.GetComponent<c9C>().counting=true;
					Destroy (gameObject);
				}
			}
		}




		// Setting fall8 keeps c9C.fall true on the next frame, which stops merging everywhere
		// while this block is still dropping.
		if (!Physics.Raycast(transform.position, down,out hit,0.51f))
		{
				creator.GetComponent<c9C>().fall8=true;
			transform.Translate(0,-0.5f,0);
		}
		else
		{
		}
		
	}
}
