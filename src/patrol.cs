/*
 * Moves this object back and forth along patrolSize in patrolSpeed equal steps, one per frame, and
 * rests topDelay seconds at each end, playing its AudioSource on arrival. During each step,
 * raycasts along the enabled directions look for objects tagged "canli" and give their rollC the
 * leg's offset and step count and set going. The top and down flags pick the phase: top false runs
 * the outward leg and down false runs the return leg.
 */
using UnityEngine;

public class patrol : MonoBehaviour {
	/// <summary>
	/// Frames per leg. Each frame moves patrolSize / patrolSpeed, so patrolSize (0, 2, 0) with 10
	/// moves 0.2 units per frame and arrives after 10 frames; the speed follows the frame rate, not
	/// time.
	/// </summary>
	public int patrolSpeed = 10;
	public AudioClip stone;
    /// <summary>
    /// Offset of one full leg, in local space because Translate defaults to Space.Self.
    /// </summary>
    public Vector3 patrolSize;
	/// <summary>
	/// Seconds since the last leg ended; a leg starts only once it reaches topDelay.
	/// </summary>
	float timmer;
	/// <summary>
	/// Steps taken in the current leg, from 0 to patrolSpeed, reset to 0 when a leg ends.
	/// </summary>
	int counter ;
    public float topDelay;
	/// <summary>
	/// Starts true with top false, so the first leg is the outward one.
	/// </summary>
	bool down = true;
    bool top;
    RaycastHit hit;
	/// <summary>
	/// These directions are fixed in world space from the rotation in Start, so turning the
	/// platform later does not turn the rays.
	/// </summary>
	Vector3 upRay;
	Vector3 downRay;
	Vector3 leftRay;
	Vector3 rightRay;
	Vector3 forRay;
	Vector3 backRay;
	/// <summary>
	/// Each W flag turns on the ray in its direction; only objects hit by a ray that is on are
	/// affected.
	/// </summary>
	public bool upRayW ;
	public bool downRayW;
	public bool leftRayW;
	public bool rightRayW;
	public bool forRayW;
	public bool backRayW;
    void Start()
    {
        upRay = transform.TransformDirection(Vector3.up);
        downRay = transform.TransformDirection(Vector3.down);
        leftRay = transform.TransformDirection(Vector3.left);
        rightRay = transform.TransformDirection(Vector3.right);
        forRay = transform.TransformDirection(Vector3.forward);
        backRay = transform.TransformDirection(Vector3.back);
    }


	void Update ()  
	{

        // At startup timmer is 0, so with topDelay 0 the first step happens on the first frame.
        if (timmer >= topDelay && top == false) // butun bir hareket esnasinda
        {
            if (counter < patrolSpeed)
            {
                if (upRayW == true)
                {
                    // Only the nearest collider within 0.55 units is checked, so an object behind
                    // another in that direction is not reached.
                    if (Physics.Raycast(transform.position, upRay, out hit, 0.55f))
                    {

                        if (hit.collider.tag == "canli")
                        {

                            // The hit object is expected to have a rollC; it is given the full leg
                            // offset and the same step count as this platform.
                            hit.collider.GetComponent<rollC>().tohere = patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2= patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;

                        }
                    }
                }
                if (downRayW == true)
                {
                    if (Physics.Raycast(transform.position, downRay, out hit, 0.55f))
                    {
                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (rightRayW == true)
                {
                    if (Physics.Raycast(transform.position, rightRay, out hit, 0.55f))
                    {
                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (leftRayW == true)
                {
                    if (Physics.Raycast(transform.position, leftRay, out hit, 0.55f))
                    {

                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (forRayW == true)
                {
                    if (Physics.Raycast(transform.position, forRay, out hit, 0.55f))
                    {
                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (backRayW == true)
                {
                    if (Physics.Raycast(transform.position, backRay, out hit, 0.55f))
                    {
                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                // The rays above are cast from the position before this step.
                transform.Translate(patrolSize / patrolSpeed);
                counter = counter + 1;
            }
            // After the last step, top blocks this leg, down lets the return leg run, and timmer
            // resets so the return waits topDelay seconds. With topDelay 0 the return's first step
            // happens in this same frame, because its check comes next.
            if (counter == patrolSpeed)
            {
                top = true;
                down = false;
                counter = 0;
                timmer = 0;
                // The sound plays at the end of both legs.
                audio.Play();
            }
        }
        
        // The return leg mirrors the outward one with -patrolSize, so after both legs the platform
        // is back where it began, apart from rounding.
        if (timmer >= topDelay && down == false) // butun bir hareket esnasinda
        {
            if (counter < patrolSpeed)
            {
                if (upRayW == true)
                {
                    if (Physics.Raycast(transform.position, upRay, out hit, 0.55f))
                    {

                        if (hit.collider.tag == "canli")
                        {
                            // Objects found on the return leg are given the negated offset, so
                            // they move in the return direction.
                            hit.collider.GetComponent<rollC>().tohere = -patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (downRayW == true)
                {
                    if (Physics.Raycast(transform.position, downRay, out hit, 0.55f))
                    {
                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = -patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (rightRayW == true)
                {
                    if (Physics.Raycast(transform.position, rightRay, out hit, 0.55f))
                    {
                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = -patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (leftRayW == true)
                {
                    if (Physics.Raycast(transform.position, leftRay, out hit, 0.55f))
                    {

                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = -patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (forRayW == true)
                {
                    if (Physics.Raycast(transform.position, forRay, out hit, 0.55f))
                    {
                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = -patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                if (backRayW == true)
                {
                    if (Physics.Raycast(transform.position, backRay, out hit, 0.55f))
                    {
                        if (hit.collider.tag == "canli")
                        {
                            hit.collider.GetComponent<rollC>().tohere = -patrolSize;
                            hit.collider.GetComponent<rollC>().slownes2 = patrolSpeed;
                            hit.collider.GetComponent<rollC>().going = true;
                        }
                    }
                }
                transform.Translate(-patrolSize / patrolSpeed);
                counter = counter + 1;
            }
            // Ending the return leg restores the starting flags, top false and down true, so the
            // cycle repeats after another topDelay.
            if (counter == patrolSpeed)
            {
                down = true;
                top = false;
                counter = 0;
                timmer = 0;
                audio.Play();
            }
        }
        // Time is added after both legs, so a leg that just ended starts waiting from 0. The
        // counter grows every frame, moving or not.
        timmer += Time.deltaTime;
    }
}
