/*
 * Scales an object by a random whole factor of 1 or 2, then drifts it along its local x axis at a
 * random per-frame speed, moving it back to world x 16 once it passes 50.
 */
using UnityEngine;

public class BubbleAnimation : MonoBehaviour
{
	
	public float speed;
	public int size;
	// Use this for initialization
	void Start ()
	{		
		speed=Random.Range (0.01f,0.02f);
		size=Random.Range(1,3);
		transform.localScale=transform.localScale*size;
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Translate (new Vector3 (speed, 0, 0));
		if (this.transform.position.x > 50)
		{		
			Vector3 pos = this.transform.position;
			pos.x = 16;		
			this.transform.position = pos;
		}
	}
}
