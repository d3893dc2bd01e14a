/*
 * Moves an object through a series of relative offsets in patrolPoint, each split into lapSize
 * equal per-frame steps, optionally waiting for a button and a delay first. While moving, short
 * rays in the enabled directions find "canli"-tagged colliders whose rollC is idle. Each such
 * collider is handed the current offset and step count so it travels along. After each offset the
 * object plays its sound, resets the delay timer, and picks the next index by stopping, looping
 * back to 0, or retracing with pingpong.
 */
using UnityEngine;

public class multipointPartol : MonoBehaviour {

	
	public GameObject button;
	/// <summary>
	/// Entries are displacements applied over one leg, not absolute positions; pingpong negates the
	/// whole array in place to walk it backwards.
	/// </summary>
	public Vector3[] patrolPoint;
	
	/// <summary>
	/// pointCounter is the current leg index, lapCounter counts steps done in that leg, and lapSize
	/// is steps per leg; with lapSize 0 the lapCounter&lt;lapSize guard blocks all movement.
	/// </summary>
	public int pointCounter,lapCounter=0,lapSize=10;
	/// <summary>
	/// loop wraps to the first leg after the last, pingpong retraces the legs in reverse, and
	/// buttonActivate makes movement wait for the button's open flag.
	/// </summary>
	public bool loop=false,pingpong=false,buttonActivate=false;
	/// <summary>
	/// Seconds since the last leg ended; it must reach delay before the next leg steps, so delay is
	/// a pause between legs as well as at start.
	/// </summary>
	float timmer;

	public float delay=0;
	RaycastHit hit;
	Vector3 upRay,downRay,leftRay,rightRay,forRay,backRay;
	/// <summary>
	/// Each flag enables one of the six ray directions used to pick up riders.
	/// </summary>
	public bool upRayW=false,downRayW=false,leftRayW=false,rightRayW=false,forRayW=false,backRayW=false;
	/// <summary>
	/// True while the array is negated and legs are being walked from the end back to index 0.
	/// </summary>
	public bool pingit=false;
	
	
	
	void Start () {
		
		// Directions are captured once from the startup rotation, so rotating the object later
		// does not turn the rays.
		upRay = transform.TransformDirection(Vector3.up);
		downRay = transform.TransformDirection(Vector3.down);
		leftRay = transform.TransformDirection(Vector3.left);
		rightRay = transform.TransformDirection(Vector3.right);
		forRay = transform.TransformDirection(Vector3.forward);
		backRay = transform.TransformDirection(Vector3.back);
	}
	
	void Update () {

		
		
		if(buttonActivate)
		if(button.GetComponent<gateButtonScr>().open){
		timmer=timmer+Time.deltaTime;
		if(timmer>=delay)
		if(pointCounter<patrolPoint.Length)
		if(lapCounter<lapSize){
			// Each ray reaches 0.55 units; a hit rider whose going is false gets this leg's offset
			// as tohere and lapSize as slownes2, and setting going keeps it from being reassigned
			// while it stays true.
			if(upRayW)
			if(Physics.Raycast (transform.position, upRay, out hit, 0.55f))
				if(hit.collider.tag=="canli")
					if(hit.collider.GetComponent<rollC>().going==false){
						hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;
					}
			if(downRayW)
				if(Physics.Raycast (transform.position, downRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;
						}
			if(rightRayW)
				if(Physics.Raycast (transform.position, rightRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;
						}
			if(leftRayW)
				if(Physics.Raycast (transform.position, leftRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;	
						}
			if(forRayW)
				if(Physics.Raycast (transform.position, forRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;	
						}
			if(backRayW)
				if(Physics.Raycast (transform.position, backRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;	
						}
			// Translate without a Space argument moves along local axes; for example, offset
			// (4,0,0) with lapSize 10 moves 0.4 per frame and lands on the full offset after ten
			// frames.
			transform.Translate(patrolPoint[pointCounter]/lapSize);
			lapCounter=lapCounter+1;
			if(lapCounter==lapSize)
				{
				// Only the increment depends on pingit; the lines after it run at the end of every
				// leg.
				if(pingit==false)
					pointCounter=pointCounter+1;
					
					lapCounter=0;
					audio.Play();
					timmer=0;
					// loop is checked first, so with both flags set the index wraps to 0 before
					// pingpong can see it equal the length.
					if (loop==true)
						if (pointCounter==patrolPoint.Length)
					{
						pointCounter=0;
					}
					// Example with three legs: after leg 2 the index becomes 3, the array is
					// negated and pingit set, and the block below drops it to 2, so legs 2, 1 and
					// 0 replay negated and the object returns to its start.
					if (pingpong)
						if (pointCounter==patrolPoint.Length)
					{
						pingit=true;
						for(int i=0;i<patrolPoint.Length;i++){
							patrolPoint[i]=-patrolPoint[i];
						}
					}
						if(pingit)	{
							pointCounter=pointCounter-1;
							// Going below 0 ends the retrace: the index stays 0, pingit clears and
							// the array is negated back, so the next leg runs forward again.
							if(pointCounter<0){
							pointCounter=0;
							pingit=false;
								for(int i=0;i<patrolPoint.Length;i++){
									patrolPoint[i]=-patrolPoint[i];
								}
							}
						}
				}
		} 
		}
		
		
		// Same stepping logic as the button branch, but it runs every frame and never reads
		// button; changes to one branch must be copied to the other.
		if(!buttonActivate){
		timmer=timmer+Time.deltaTime;
		if(timmer>=delay)
		if(pointCounter<patrolPoint.Length)
		if(lapCounter<lapSize){
			if(upRayW)
			if(Physics.Raycast (transform.position, upRay, out hit, 0.55f))
				if(hit.collider.tag=="canli")
					if(hit.collider.GetComponent<rollC>().going==false){
						hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;
					}
			if(downRayW)
				if(Physics.Raycast (transform.position, downRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;
						}
			if(rightRayW)
				if(Physics.Raycast (transform.position, rightRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;
						}
			if(leftRayW)
				if(Physics.Raycast (transform.position, leftRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;	
						}
			if(forRayW)
				if(Physics.Raycast (transform.position, forRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;	
						}
			if(backRayW)
				if(Physics.Raycast (transform.position, backRay, out hit, 0.55f))
					if(hit.collider.tag=="canli")
						if(hit.collider.GetComponent<rollC>().going==false){
							hit.collider.GetComponent<rollC>().tohere=patrolPoint[pointCounter];
						hit.collider.GetComponent<rollC>().slownes2=lapSize;
						hit.collider.GetComponent<rollC>().going=true;	
						}
			transform.Translate(patrolPoint[pointCounter]/lapSize);
			lapCounter=lapCounter+1;
			if(lapCounter==lapSize)
				{
				if(pingit==false)
					pointCounter=pointCounter+1;
				
					lapCounter=0;
					audio.Play();
					timmer=0;
					if (loop==true)
						if (pointCounter==patrolPoint.Length)
					{
						pointCounter=0;
					}
					if (pingpong)
						if (pointCounter==patrolPoint.Length)
					{
						pingit=true;
						for(int i=0;i<patrolPoint.Length;i++){
							patrolPoint[i]=-patrolPoint[i];
						}
					}
						if(pingit)	{
							pointCounter=pointCounter-1;
							if(pointCounter<0){
							pointCounter=0;
							pingit=false;
								for(int i=0;i<patrolPoint.Length;i++){
									patrolPoint[i]=-patrolPoint[i];
								}
							}
						}
				}
		} 	
		}
	
	}
}
