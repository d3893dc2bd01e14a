/*
 * Moves a cube across the grid by rolling it over one of its bottom edges when the player swipes
 * diagonally on a touch screen. Each frame, Update casts short rays from the cube to set contact
 * flags, wall flags and othercube. It then turns the touch delta into a snapped move vector and
 * starts the Flop coroutine when both components are non-zero and there is ground below. Flop
 * picks a direction and pivot from the move's quadrant, adjusts them for neighbours and zeroes
 * both when that side is blocked. It then snaps the cube with AlignBlock and animates the turn
 * around the pivot. The flopping flag stops a second roll from starting while one runs, and going
 * drives a separate straight slide toward tohere.
 */
using UnityEngine;
using System.Collections;

public class rollC : MonoBehaviour {
	
	/// <summary>
	/// Rotation point for a roll: Flop first stores it as an offset in half-cube units, then
	/// converts it to a world position.
	/// </summary>
	Vector3 pivot;
	/// <summary>
	/// Roll progress from 0 to 1, advanced each frame by Flop's loop.
	/// </summary>
	float a;
	
	public float speed = 2.5f;
	
	public float size = 1;
	/// <summary>
	/// Set true by any touching 'canli' neighbour that is not mid-roll, and nothing here clears it;
	/// while true the cube is drawn white and reads touch input.
	/// </summary>
	public bool CubeSelected=true;

	/// <summary>
	/// Counts only finished rolls that moved the cube; rolls zeroed out by a blocked side leave it
	/// unchanged.
	/// </summary>
	public int stepCounter=0;

	/// <summary>
	/// World directions of the cube's local axes, computed once in Start, so they are not updated
	/// when rolls rotate the cube.
	/// </summary>
	public Vector3 downRay;
	public Vector3 forwardRay;
	public Vector3 rightRay;
	public Vector3 leftRay;
	public Vector3 backRay;
	public Vector3 upRay;
	/// <summary>
	/// Set when a 'floor'-tagged object lies within 0.51 on that side, which makes Flop zero a roll
	/// that way.
	/// </summary>
	public bool cantgor;
	public bool cantgol;
	public bool cantgof;
	public bool cantgob;
	/// <summary>
	/// True while a 'canli' cube touches that face, found within 0.51 along the matching ray.
	/// </summary>
	public bool conmytop;
	public bool conmybot;
	public bool conmyrit;
	public bool conmylft;
	public bool conmyfor;
	public bool conmyback;
	public bool onpc;
	/// <summary>
	/// Set once the cube drops to a height of -2 or lower; nothing here clears it.
	/// </summary>
	public bool feld;
	
	GameObject effectplayer;
	/// <summary>
	/// The last touching 'canli' neighbour found by Update; Flop compares its inverse flags with
	/// this cube's.
	/// </summary>
	public GameObject othercube;
	
	Vector3 dir;
	/// <summary>
	/// Speed bias in the roll loop: -0.5 for the first tenth of a roll, +0.5 after that.
	/// </summary>
	float lup;
	
	public bool nearLive;
	/// <summary>
	/// Number of frames a slide takes; each frame moves the cube by tohere divided by this.
	/// </summary>
	public int slownes2=10;
	/// <summary>
	/// Snapped swipe vector: a roll needs both components non-zero, and their signs pick the
	/// direction.
	/// </summary>
	public Vector2 move;
	public bool flopping;
	/// <summary>
	/// Swap the swipe's sign for forward/back rolls (inversex) or left/right rolls (inversey).
	/// </summary>
	public bool inversex;
	public bool inversey;
	public bool inverse;
	Color startcolor;
	GameObject maincam;
	/// <summary>
	/// Total offset of a slide, covered in equal steps while going is true.
	/// </summary>
	public Vector3 tohere;
	public bool going;
	/// <summary>
	/// Frames already spent on the current slide.
	/// </summary>
	int step=0;
	RaycastHit hit;	
	
	void Start () {
		downRay = transform.TransformDirection (Vector3.down);
		rightRay = transform.TransformDirection (Vector3.right);
		leftRay = transform.TransformDirection (Vector3.left);
		forwardRay = transform.TransformDirection (Vector3.forward);
		backRay = transform.TransformDirection (Vector3.back);
		upRay = transform.TransformDirection (Vector3.up);
		// Looked up by name; the roll loop signals effects through this object when a roll
		// completes.
		effectplayer = GameObject.Find ("EffectPlayer");
		maincam = GameObject.Find ("Main Camera");
		// Kept so the cube can go back to its own colour when it is no longer selected.
		startcolor = renderer.material.color;
	}
	void Update() {
		// Once either flag is set, inverse stays true; nothing here resets it.
		if (inversex || inversey) {
			inverse=true;
		}
		// Example: with slownes2 10 and tohere (0,0,5), the cube moves 0.5 per frame and stops
		// after the tenth frame, when step goes back to 0.
		if (going &&step<slownes2) {
			transform.Translate (tohere/slownes2,Space.World);
			step++;
			if (step==slownes2) {
				going=false;
				step=0;
			}
		}
		if (CubeSelected) {
			renderer.material.color=new Color(1,1,1,1);
		} else {
			renderer.material.color=startcolor;
		}
		// Each face ray reaches 0.51, just past half a unit cube, so only touching neighbours
		// count. A 'canli' hit sets the contact flag, records othercube and selects this cube
		// unless the neighbour is rolling. A hit with any other tag keeps the flag as it was, and
		// no hit clears it.
		if(Physics.Raycast(transform.position,upRay,out hit,.51f)){
			if(hit.collider.gameObject.CompareTag("canli")){
				conmytop=true;
				if (!hit.collider.gameObject.GetComponent<rollC>().flopping) {
					CubeSelected=true;
				}
				othercube=hit.collider.gameObject;
			}
		}
		else{
			conmytop=false;
		}
		if(Physics.Raycast(transform.position,downRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("canli")){
				conmybot=true;
				if (!hit.collider.gameObject.GetComponent<rollC>().flopping) {
					CubeSelected=true;
				}
				othercube=hit.collider.gameObject;
			}
		}
		else{
			conmybot=false;
		}
		if(Physics.Raycast(transform.position,rightRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("canli")){
				if (!hit.collider.gameObject.GetComponent<rollC>().flopping) {
					CubeSelected=true;
				}
				conmyrit=true;
				othercube=hit.collider.gameObject;
	
			}
		}
		else{
			conmyrit=false;
		}
		if(Physics.Raycast(transform.position,leftRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("canli")){
				if (!hit.collider.gameObject.GetComponent<rollC>().flopping) {
					CubeSelected=true;
				}
				conmylft=true;
				othercube=hit.collider.gameObject;
			
			}
		}
		else{
			conmylft=false;
		}
		if(Physics.Raycast(transform.position,forwardRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("canli")){
				if (!hit.collider.gameObject.GetComponent<rollC>().flopping) {
					CubeSelected=true;
				}
				conmyfor=true;
				othercube=hit.collider.gameObject;

			}
		}
		else{
			conmyfor=false;
		}
		// Back is checked last, so when several neighbours touch, othercube is the last one found
		// in the order up, down, right, left, forward, back.
		if(Physics.Raycast(transform.position,backRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("canli")){
				if (!hit.collider.gameObject.GetComponent<rollC>().flopping) {
					CubeSelected=true;
				}
				conmyback=true;
				othercube=hit.collider.gameObject;

			}
		}
		else{
			conmyback=false;
		}




		// Second pass over the four side rays: a 'floor' hit blocks that side and a 'canli' hit
		// unblocks it. Any other hit keeps the last value, and no hit clears it.
		if(Physics.Raycast(transform.position,rightRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("floor")){
				cantgor=true;
			}
			if(hit.collider.gameObject.CompareTag("canli")){
				cantgor=false;
			}
		}
		else{
			cantgor=false;
		}
		if(Physics.Raycast(transform.position,leftRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("floor")){
				cantgol=true;
			}
			if(hit.collider.gameObject.CompareTag("canli")){
				cantgol=false;
			}
		}
		else{
			cantgol=false;
		}
		if(Physics.Raycast(transform.position,forwardRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("floor")){
				cantgof=true;
			}
			if(hit.collider.gameObject.CompareTag("canli")){
				cantgof=false;
			}
		}
		else{
			cantgof=false;
		}
		if(Physics.Raycast(transform.position,backRay,out hit,0.51f)){
			if(hit.collider.gameObject.CompareTag("floor")){
				cantgob=true;
			}
			if(hit.collider.gameObject.CompareTag("canli")){
				cantgob=false;
			}
		}
		else{
			cantgob=false;
		}
        if (gameObject.transform.position.y <= -2)
        {
            feld = true;
        }
		if (CubeSelected) {
			// Touch movement since the last frame, divided by 10; when there is not exactly one
			// touch, the previous move value stays.
			if (Input.touchCount == 1) {
				move = (Input.GetTouch(0).deltaPosition)/10;
			} 
			// While the swipe component is paused, this frame's input is thrown away.
			if(Camera.mainCamera.GetComponent<swipe>().paused ==true){
				move=new Vector2(0,0);
			}
			
			// inversex flips both signs only in the mixed-sign quadrants, which Flop maps to
			// forward and back, so the two swap; for example (0.8,-1.2) becomes (-0.8,1.2).
			if (inversex) {
				if(move.y>0f && move.x<0f){
				move = new Vector2 (move.x * (-1), move.y * (-1));
				}else if (move.y<0f && move.x>0f){
				move = new Vector2 (move.x * (-1), move.y * (-1));
				}
			}
			// inversey does the same for the same-sign quadrants, swapping left and right rolls.
			if (inversey) {
				if(move.x<0f && move.y<0f){
					move=new Vector2(move.x*(-1),move.y*(-1));
				}else if (move.x>0f && move.y>0f){
					move = new Vector2 (move.x * (-1), move.y * (-1));
				}
			}
			
			// Each component snaps to -1, 0 or 1 at a threshold of 0.4, and a value of exactly 0.4
			// is kept. Example: a touch delta of (12,-7) gives (1.2,-0.7), which snaps to (1,-1),
			// a back roll.
			if (Mathf.Abs (move.x) > 0.4) {
				if (move.x > 0.4) {
					move.x=1;
				}
				if (move.x < -0.4) {
					move.x=-1;
				}
			}
			if (Mathf.Abs (move.x) < 0.4) {
				move.x=0;
			}
			
			if (Mathf.Abs (move.y) > 0.4) {
				if (move.y > 0.4) {
					move.y=1;
				}
				if (move.y < -0.4) {
					move.y=-1;
				}
				
			}
			if (Mathf.Abs (move.y) < 0.4) {
				move.y=0;
			}
			if (Mathf.Abs (move.x) > 1 || Mathf.Abs (move.y) > 1) {
				if (Mathf.Abs (move.x) > 0 || Mathf.Abs (move.y) > 0) {
					move.x = (move.x / (0.1f + Mathf.Abs (move.x)));
					move.y = (move.y / (0.1f + Mathf.Abs (move.y)));
				}
				
			}
		}
		// Any non-zero move reports a swipe to the main camera's swipe component.
		if (move.magnitude!=0) {
			maincam.GetComponent<swipe>().swiped=true;
		}
				
			
		// A roll needs ground within 1 below and a diagonal move, so (1,0) or (0,-1) never starts
		// one. This runs on every frame the condition holds, and Flop returns early while flopping
		// is set.
		if (Physics.Raycast (transform.position, downRay, out hit, 1) && (Mathf.Abs (move.x) > 0.2 && Mathf.Abs (move.y) > 0.2)) {
			StartCoroutine (Flop (move));
		}
		// When neither rolling nor sliding, a cube with nothing within 0.51 below drops half a
		// unit per frame.
		if (!flopping && !going) {
			if (!Physics.Raycast (transform.position, downRay, out hit, 0.51f)) {
				transform.Translate (Vector3.down/2, Space.World);
			}
		}	
	}
	
	/// <summary>
	/// Rolls the cube one step in the direction set by movDir's quadrant: x&lt;0,y&gt;0 forward;
	/// x&gt;0,y&lt;0 back; x&lt;0,y&lt;0 left; x&gt;0,y&gt;0 right.
	/// </summary>
	IEnumerator Flop (Vector2 movDir) 
	{
		// These checks compare this cube's inverse flags with othercube's. When they differ, the
		// sides facing othercube are blocked, and when othercube is on top all moves on that axis
		// are blocked. With no othercube found yet there is nothing to compare, so none applies.
		if (othercube != null) {
		if (inversex && !othercube.GetComponent<rollC>().inversex) {
			if (conmyfor) {
				cantgof=true;
			}
			if (conmyback) {
				cantgob=true;
			}
		}
		if (!inversex && othercube.GetComponent<rollC>().inversex) {
			if (conmyfor) {
				cantgof=true;
			}
			if (conmyback) {
				cantgob=true;
			}
		}


		if (inversey && !othercube.GetComponent<rollC>().inversey) {
			if (conmylft) {
				cantgol=true;
			}
			if (conmyrit) {
				cantgor=true;
			}
		}
		if (!inversey && othercube.GetComponent<rollC>().inversey) {
			if (conmylft) {
				cantgol=true;
			}
			if (conmyrit) {
				cantgor=true;
			}
		}



		if (othercube.GetComponent<rollC>().inversex && conmytop && !inversex) {
			cantgof=true;
			cantgob=true;
		}
		if (!othercube.GetComponent<rollC>().inversex && conmytop && inversex) {
			cantgof=true;
			cantgob=true;
		}


		if (othercube.GetComponent<rollC>().inversey&& conmytop && !inversey) {
			cantgol=true;
			cantgor=true;
			
		}
		if (!othercube.GetComponent<rollC>().inversey && conmytop && inversey) {
			cantgol=true;
			cantgor=true;
			
		}
		}
		// The blocking flags above are still written on calls that stop here because a roll is
		// already running.
		if (flopping) 
		{
			yield break;
		}
		flopping = true;
		// dir starts as a one-unit step and pivot as the bottom edge on that side, in half-cube
		// units. A 'canli' cube ahead within 1 doubles dir and adds up, giving (0,1,2) to climb
		// it. A 'canli' cube below whose forward flag is clear doubles dir and adds down: on its
		// own that gives (0,-1,2), and after a climb it gives (0,1,4).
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
					if (!hit.collider.gameObject.GetComponent<rollC>().cantgof) {
						dir +=dir;
						dir+=Vector3.down;
					}
				}
			}
			// If the touching cube ahead is itself blocked this way, or this cube's own flag is
			// set, dir and pivot become zero, so the roll stays in place and is not counted.
			if(Physics.Raycast(transform.position,forwardRay,out hit,.51f)){
				if(hit.collider.gameObject.CompareTag("canli")){
					if (hit.collider.gameObject.GetComponent<rollC>().cantgof) {
					dir -=dir;
					pivot -=pivot;
					}

				}
				
			}

			if (cantgof) {
				dir -=dir;
				pivot -=pivot;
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
					if (!hit.collider.gameObject.GetComponent<rollC>().cantgob) {
						dir +=dir;
						dir+=Vector3.down;
					}
					
				}
			}
			if(Physics.Raycast(transform.position,backRay,out hit,.51f)){
				if(hit.collider.gameObject.CompareTag("canli")){
					if (hit.collider.gameObject.GetComponent<rollC>().cantgob) {
						dir -=dir;
						pivot -=pivot;
					}
				}
			}
			if (cantgob) {
				dir -=dir;
				pivot -=pivot;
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
					if (!hit.collider.gameObject.GetComponent<rollC>().cantgol) {
						dir +=dir;
						dir+=Vector3.down;
					}
				}
			}
			
			if(Physics.Raycast(transform.position,leftRay,out hit,.51f)){
				if(hit.collider.gameObject.CompareTag("canli")){
					if (hit.collider.gameObject.GetComponent<rollC>().cantgol) {
						dir -=dir;
						pivot -=pivot;
					}
				}
			}
			if (cantgol) {
				dir -=dir;
				pivot -=pivot;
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
					if (!hit.collider.gameObject.GetComponent<rollC>().cantgor) {
						dir +=dir;
						dir+=Vector3.down;
					}
				}
			}
			if(Physics.Raycast(transform.position,rightRay,out hit,.51f)){
				if(hit.collider.gameObject.CompareTag("canli")){
					if (hit.collider.gameObject.GetComponent<rollC>().cantgor) {
						dir -=dir;
						pivot -=pivot;
					}
				}
			}
			if (cantgor) {
				dir -=dir;
				pivot -=pivot;
					}
		}
		// Snaps to the grid before the pivot is taken from the position; skipped during a slide.
		if(!going){
		AlignBlock();}
		// Converts the offset to a world point; for example, with size 1 a forward roll's (0,-1,1)
		// becomes position + (0,-0.5,0.5).
		pivot = transform.position +pivot*size/2f;
		// Each direction moves the pivot one unit ahead when a 'canli' cube lies ahead, and one
		// unit down under the same below-cube test used for dir, so the pivot follows the changed
		// path.
		if(movDir.x>0f && movDir.y>0f){
			if(Physics.Raycast(transform.position,rightRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					pivot +=Vector3.right;
				}
			}
			if(Physics.Raycast(transform.position,downRay,out hit,1)){
				if(hit.collider.gameObject.CompareTag("canli")){
					if (!hit.collider.gameObject.GetComponent<rollC>().cantgor) {
						pivot +=Vector3.down;
					}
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
					if (!hit.collider.gameObject.GetComponent<rollC>().cantgol) {
						pivot +=Vector3.down;
					}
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
					if (!hit.collider.gameObject.GetComponent<rollC>().cantgob) {
						pivot +=Vector3.down;
					}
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
					if (!hit.collider.gameObject.GetComponent<rollC>().cantgof) {
						pivot +=Vector3.down;
					}
				}
			}
		}
		// org and dest are the start and end positions relative to the pivot. Example: a forward
		// roll from the origin with size 1 and no neighbours gives pivot (0,-0.5,0.5), org
		// (0,0.5,-0.5) and dest (0,0.5,0.5), a quarter turn that ends at (0,0,1). When dir is
		// zero, dest equals org.
		Vector3 org = transform.position - pivot;
		Vector3 dest = transform.position + dir * size - pivot;
		
		Quaternion rot0 = transform.rotation;
		// Puts on top of the current rotation the turn that carries org onto dest.
		Quaternion rot1 = Quaternion.FromToRotation(org, dest)*rot0;
		a = 0f;
		
		while (a < 1f) {
			// a is held at 0 while the world-space pivot is exactly at the origin.
			if (pivot.magnitude==0) {
				a=0;
			}
			if (a>=0.1) {
				lup=0.5f;
			}
			if (a<0.1) {
				lup=-0.5f;
			}
			// move is read live, so the roll speed follows the current swipe. Example: move (1,1)
			// has magnitude about 1.41, giving a factor of about 0.91 for the first tenth and
			// about 1.91 after.
			float dt = Time.deltaTime * speed * (move.magnitude+lup);

			a += dt;
			// Vector3.Slerp and Quaternion.Lerp clamp a to 0..1, so the last step lands exactly on
			// dest and rot1.
			transform.position = Vector3.Slerp(org, dest, a) + pivot;

			transform.rotation = Quaternion.Lerp(rot0, rot1, a);
			
			// A zero step, or a step that takes a below 0 because move shrank early in the roll,
			// ends the loop with the cube where it is.
			if (a < 0f || dt==0) break;

			// Only a finished roll with a non-zero direction triggers the effect and counts a
			// step.
			if (a>=1f && dir.magnitude!=0){
				effectplayer.GetComponent<EffectPlayer>().effplay=true;
				stepCounter ++;
			}

			yield return 0;
		}
		
		// Cleared on every exit from the loop, so Update can start the next roll.
		flopping = false;
		
	}
	
	/// <summary>
	/// Snaps each Euler angle to a multiple of 90 and the position to multiples of size. Example
	/// with size 1: (2.97, 0.02, -1.49) becomes (3, 0, -1), and an angle of 89.6 becomes 90.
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
