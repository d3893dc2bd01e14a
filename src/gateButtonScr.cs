/*
 * Opens a gate button once a canli-tagged cube that is not flopping has stayed on it for times
 * seconds. With continious set, open clears again when the cube leaves; otherwise it stays true.
 */
using UnityEngine;

public class gateButtonScr : MonoBehaviour {
    RaycastHit hit;
    Vector3 upRay;
    public bool continious;
    public bool open;
    public float timer;
    public float times = 0.2f;
	void Start () {
        upRay = transform.TransformDirection(Vector3.up);
	}
	

	void Update () {
        // Checks half a unit above the button; nothing there counts as a cube that has left.
        if (Physics.Raycast(transform.position, upRay, out hit, 0.5f))
        {
            if (hit.collider.GetComponent<rollC>() != null && hit.collider.GetComponent<rollC>().flopping)
            {
                // A flopping rollC object restarts the wait, whatever its tag.
                timer = 0;
            }
            if (hit.collider.tag == "canli" && !hit.collider.GetComponent<rollC>().flopping)
            {   
                timer += Time.deltaTime;
                // E.g. with times 0.2 at 60 frames per second, open turns true on about the
                // twelfth frame of a still cube.
                if (timer >= times)
                {
                    open = true;
                }
            }
            else
            {
                // Any other hit, such as an object not tagged canli, also resets the timer and
                // closes a continious gate.
                if (continious)
                {
                    open = false;
                }
                timer = 0;
            }
        }	
        else
        {
            if (continious)
            {
                open = false;
            }
            timer = 0;
        }
	}
}
