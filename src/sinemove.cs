using UnityEngine;

/// <summary>
/// Moves the object in a circle or ellipse around the position it started at.
/// </summary>
public class sinemove : MonoBehaviour {

	public Vector3 firstpos;
	public float faz;
	
	// radius of the circular motion
	public float x_size=10f;
	public float y_size=10f;
	
	private float arc;
	
	
	private GameObject fnishpoint;
	
	void Start () {
		fnishpoint=GameObject.Find("fnishPoint");
		firstpos = transform.localPosition;
	}
	
	
	void Update () {
			// When a fnishPoint object exists, motion waits until the level is finished. Without
			// one, it always moves.
			if(fnishpoint!=null)
			{
				if (fnishpoint.GetComponent<Finish>().fnished)
				{
			// arc is in radians and wraps at a whole turn, 2π, so the motion stays continuous.
			arc = arc + 0.021f;
			if(arc >= 2*Mathf.PI) arc -= 2*Mathf.PI;
			transform.localPosition = firstpos + 
				new Vector3(
					Mathf.Sin(arc + faz) * x_size,
					Mathf.Cos(arc + faz) * y_size,
					0
					);
				}
			}
		
		if (fnishpoint==null)
		{
			arc = arc + 0.021f;
			if(arc >= 2*Mathf.PI) arc -= 2*Mathf.PI;
			transform.localPosition = firstpos + 
				new Vector3(
					Mathf.Sin(arc + faz) * x_size,
					Mathf.Cos(arc + faz) * y_size,
					0
					);
		}
		
	}
}
