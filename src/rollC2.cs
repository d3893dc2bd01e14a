/*
 * Rolls a cube across the grid from the Horizontal and Vertical input axes, using the same
 * edge-pivot roll as rollC but without selection, neighbour contacts or slides. Update sets side
 * wall flags from short raycasts, reads the axes into move, and starts Flop on diagonal input when
 * there is ground below. It also drops the cube one unit whenever nothing lies within 1 below.
 * Flop picks the direction and pivot from the input's quadrant, snaps the cube with AlignBlock and
 * animates the turn, and the flopping flag keeps rolls from overlapping. Only a right roll can be
 * blocked: by cantgor2, or by a touching rollC cube's cantgor.
 */
using UnityEngine;
using System.Collections;

public class rollC2 : MonoBehaviour {
	
	Vector3 pivot;
	public float speed = 2.5f;
	public float size = 1;
	public Vector3 downRay;
	public Vector3 forwardRay;
	public Vector3 rightRay;
	public Vector3 leftRay;
	public Vector3 backRay;
	/// <summary>
	/// Right-side wall flag, the only wall flag Flop reads.
	/// </summary>
	public bool cantgor2;
	public bool cantgol;
	public bool cantgof;
	public bool cantgob;
	Vector3 dir;
	float lup;
	/// <summary>
	/// Current axis input, each component between -1 and 1; Flop reads it live to set the roll
	/// speed.
	/// </summary>
	public Vector2 move;
	public bool flopping;
	RaycastHit hit;

	
	void Start () {
		downRay = transform.TransformDirection (Vector3.down);
		rightRay = transform.TransformDirection (Vector3.right);
		leftRay = transform.TransformDirection (Vector3.left);
		forwardRay = transform.TransformDirection (Vector3.forward);
		backRay = transform.TransformDirection (Vector3.back);
	}
	void Update() {
		

		// A "floor" wall within 0.51 sets that side's flag. The right flag, the one Flop reads, is
		// cleared by a hit on anything else too; the others stay set until nothing is hit.
		if(Physics.Raycast(transform.position,rightRay,out hit,.51f)){
			if(hit.collider.gameObject.CompareTag("floor")){
				cantgor2=true;
			}
			else{
				cantgor2=false;
			}
		}
		else{
			cantgor2=false;
		}
		if(Physics.Raycast(transform.position,leftRay,out hit,.51f)){
			if(hit.collider.gameObject.CompareTag("floor")){
				cantgol=true;
			}
		}
		else{
			cantgol=false;
		}
		if(Physics.Raycast(transform.position,forwardRay,out hit,.51f)){
			if(hit.collider.gameObject.CompareTag("floor")){
				cantgof=true;
			}
		}
		else{
			cantgof=false;
		}
		if(Physics.Raycast(transform.position,backRay,out hit,.51f)){
			if(hit.collider.gameObject.CompareTag("floor")){
				cantgob=true;
			}
		}
		else{
			cantgob=false;
		}
		// Both axes must exceed 0.2 in size, so only combined horizontal and vertical input rolls
		// the cube; for example (1,1) rolls right.
		move = new Vector2(Input.GetAxis("Horizontal"),Input.GetAxis("Vertical"));
		
		if (Physics.Raycast (transform.position, downRay, out hit, 1) && (Mathf.Abs (move.x) > 0.2 && Mathf.Abs (move.y) > 0.2)) {
			StartCoroutine (Flop (move));
		}
		// Here the fall test reaches 1 unit, the cube drops a whole unit at a time, and falling is
		// not paused during a roll.
		if (!Physics.Raycast (transform.position, downRay, out hit, 1)) {
			transform.Translate (Vector3.down, Space.World);
		}
	}
	
	IEnumerator Flop (Vector2 movDir) 
	{Debug.Log("girdi");
		if (flopping) 
		{
			yield break;
		}
		flopping = true;
		Debug.Log("eben");
		// Quadrants map as in rollC: x<0,y>0 forward, x>0,y<0 back, x<0,y<0 left, x>0,y>0 right. A
		// 'canli' cube ahead gives a climbing step such as (0,1,2), and a 'canli' cube below
		// always doubles dir and adds down, with no flag test.
		if(movDir.y>0f && movDir.x<0f){
			dir = Vector3.forward;
			pivot =new Vector3(0f,-1,1);
			if(Physics.Raycast(transform.position,forwardRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					dir +=dir;
					dir+=Vector3.up;
				}
				
			}
			
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
						dir +=dir;
						dir+=Vector3.down;
					
				}
			}
		}
		else if(movDir.y<0f && movDir.x>0f){
			dir = -Vector3.forward;
			pivot = new Vector3(0f,-1,-1);
			if(Physics.Raycast(transform.position,backRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					dir +=dir;
					dir+=Vector3.up;
				}
			}
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
						dir +=dir;
						dir+=Vector3.down;
					}
			}
			
		}
		else if(movDir.x<0f && movDir.y<0f){
			dir = -Vector3.right;
			pivot=new Vector3(-1,-1,0);
			if(Physics.Raycast(transform.position,leftRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					dir +=dir;
					dir+=Vector3.up;
				}
}
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
						dir +=dir;
						dir+=Vector3.down;
					}
			}
			
			
		}
		else if(movDir.x>0f && movDir.y>0f){
			dir = Vector3.right;
			pivot = new Vector3(1f,-1f,0f);
			if(Physics.Raycast(transform.position,rightRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					dir +=dir;
					dir+=Vector3.up;
				}
			}
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
						dir +=dir;
						dir+=Vector3.down;
					}
			}
			// A touching 'canli' cube on the right is read through its rollC component; if its
			// cantgor is set, or this cube's cantgor2 is set, the roll is zeroed.
			if(Physics.Raycast(transform.position,rightRay,out hit,.51f)){
				if(hit.collider.gameObject.CompareTag("canli")){
					if (hit.collider.gameObject.GetComponent<rollC>().cantgor) {
						dir -=dir;
						pivot -=pivot;
					}
				}
			}
			if (cantgor2) {
				dir -=dir;
				pivot -=pivot;
					}
		}
		// Always snaps to the grid, because this class has no slide state.
		AlignBlock();
		// World pivot at the bottom edge, then shifted one unit ahead or down for 'canli' cubes
		// ahead or below, matching the changes made to dir.
		pivot = transform.position +pivot*size/2f;
		if(movDir.x>0f && movDir.y>0f){
			if(Physics.Raycast(transform.position,rightRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					pivot +=Vector3.right;
				}
			}
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
						pivot +=Vector3.down;
					
				}
			}
		}
		if(movDir.x<0f && movDir.y<0f){
			if(Physics.Raycast(transform.position,leftRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					pivot +=Vector3.left;
				}
			}
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
						pivot +=Vector3.down;
					
				}
			}
		}
		if(movDir.y<0f && movDir.x>0f){
			if(Physics.Raycast(transform.position,backRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					pivot +=Vector3.back;
				}
			}
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
						pivot +=Vector3.down;
					
				}
			}
		}
		if(movDir.y>0f && movDir.x<0f){
			if(Physics.Raycast(transform.position,forwardRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					pivot +=Vector3.forward;
					}
				
			}
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
						pivot +=Vector3.down;
					
				}
			}
		}
		// Same relative start and end as rollC; when dir is zero, dest equals org and the cube
		// stays put.
		Vector3 org = transform.position - pivot;
		Vector3 dest =  transform.position + dir * size - pivot;
		
		Quaternion rot0 = transform.rotation;
		Quaternion rot1 = Quaternion.FromToRotation(org, dest)*rot0;
		
		float a = 0f;
		while (a < 1f) 
		{
			// Here the bias switches at half a roll, and at exactly 0.5 neither test matches, so
			// lup keeps its last value. Example: move (1,1) gives a factor of about 0.91 before
			// that point and about 1.91 after.
			if (a>0.5) {
				lup=0.5f;
			}
			if (a<0.5) {
				lup=-0.5f;
			}
			float dt = Time.deltaTime * speed * (move.magnitude+lup);
			a += dt;
			transform.position = Vector3.Slerp(org, dest, a) + pivot;

			transform.rotation = Quaternion.Lerp(rot0, rot1, a);
			// Releasing the keys can make the step zero or push a below 0, which ends the roll
			// early where the cube stands.
			if (a < 0f || dt==0) break;
			Debug.Log(a);
			yield return 0;
		}
		
		flopping = false;
		
	}
	
	/// <summary>
	/// Snaps rotation to multiples of 90 degrees and position to multiples of size, with the same
	/// rounding as rollC.
	/// </summary>
	void AlignBlock () 
	{
		Vector3 ea = transform.eulerAngles;
		ea.x = 90 * Mathf.RoundToInt(ea.x/90f);
		ea.y = 90 * Mathf.RoundToInt(ea.y/90f);
		ea.z = 90 * Mathf.RoundToInt(ea.z/90f);
		transform.eulerAngles = ea;
		
		Vector3 pos = transform.position;
		pos.x = size * Mathf.RoundToInt(pos.x/size);
		pos.z = size * Mathf.RoundToInt(pos.z/size);
		pos.y = size * Mathf.RoundToInt(pos.y/size);
		transform.position = pos;
		
	}
	
}
