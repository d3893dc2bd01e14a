/*
 * A plate that starts a countdown once a 0.2-unit raycast along its starting up direction hits an
 * object tagged "canli". After enduranceAmount seconds it destroys itself and spawns
 * destroyParticle in its place. The start flag is never cleared, so the countdown goes on after
 * the object moves away.
 */
using UnityEngine;

public class crackedplate : MonoBehaviour {
	public float enduranceAmount;
    public bool start;
	RaycastHit hit;
	Vector3 upRay;
	float timer;
    public GameObject destroyParticle;
	// Use this for initialization
	void Start () 
    {
		upRay = transform.TransformDirection(Vector3.up);
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Physics.Raycast(transform.position, upRay, out hit, 0.2f) && hit.collider.tag == "canli")
        {
            start = true;
        }
        if (start)
        {
            if (timer >= enduranceAmount)
            {
                Destroy(gameObject);
                Instantiate(destroyParticle, transform.position, Quaternion.Euler(-90, -180, 0));
            }
            timer = timer + Time.deltaTime;
        }
	}
}
