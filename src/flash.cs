using UnityEngine;

/// <summary>
/// Pulses the scale between full size and about one over 1 plus wide of it.
/// </summary>
public class flash : MonoBehaviour {
    Vector3 fsize;
    float pong = 1;
    public float wide = 0.2f;
    public float speed = 1;
	// Use this for initialization
	void Start () 
    {
        fsize = transform.localScale;	
	}
	
	// Update is called once per frame
	void Update () 
    {
        transform.localScale = fsize / ( 1 + Mathf.PingPong(Time.time * speed, wide));
	}
}
