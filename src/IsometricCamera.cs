/*
 * Follows whichever of two cubes is selected from an isometric angle, with a two-finger pinch
 * setting the follow distance. Each frame it reads the pinch, picks the target from the cubes'
 * rollC.CubeSelected flags, then eases toward an offset of (-distance, distance, -distance) from
 * the target and slerps to face it. The target's height is pinned to the first cube's starting
 * height, so vertical cube motion does not move the camera.
 */
using UnityEngine;

public class IsometricCamera : MonoBehaviour {
	private GameObject HintBut;
	public GameObject target;
	public GameObject cube1;
	public GameObject cube2;
	public GameObject hintobj;
	
	private Vector2 touchpos1;
	private Vector2 touchpos2;
	
	private Vector2 firstdifferance;
	private Vector2 currentdifferance;
	
	private bool pinchTouched = false;
	private float pinchdistance;
	
    private Vector3 pos1;
    private Vector3 pos2;
	
	Camera cam;
	
	public float size = 10;
	
	public float scrollSpeed = 30;
	public float distance = 30;
	
	void Start()
	{

		// These lookups replace any target, cube1 or cube2 set in the Inspector.
		target = GameObject.Find("Cube2");
		cube1 = GameObject.Find("Cube2");
		cube2 = GameObject.Find("Cube3");
		
		HintBut = GameObject.Find("HintButton");
		cam = (Camera)gameObject.GetComponent("Camera");
		cam.transform.rotation = Quaternion.Euler( 45, 45, 0);
		
		pos1 = target.transform.position;
		
	}
	
	void Update()
	{
		if(Input.touchCount == 2)
		{
			// The first frame of a two-finger touch records the finger spread and current distance
			// as a baseline, so later frames scale from it instead of compounding.
			if(pinchTouched == false)
			{
				touchpos1 = Input.GetTouch(0).position;
				touchpos2 = Input.GetTouch(1).position;
				firstdifferance = touchpos1 - touchpos2;
				pinchdistance = distance;
				pinchTouched = true;
			}
			
			touchpos1 = Input.GetTouch(0).position;
			touchpos2 = Input.GetTouch(1).position;
			currentdifferance = touchpos1 - touchpos2;
			
			// Scales the distance the pinch started at by first/current finger spread, so spreading to
			// twice the gap halves it once and a pinch held still changes nothing; kept within 7..16.
			distance = pinchdistance * (firstdifferance.magnitude / currentdifferance.magnitude);
			if(distance > 16)
			{
				distance = 16;
			}
			if(distance < 7)
			{
				distance = 7;
			}
			
		}
		
		// Lifting a finger clears the baseline, so the next pinch starts from the distance
		// reached.
		if(Input.touchCount < 2)
		{
			pinchTouched = false;
		}
		
		// Checked in order, so if both cubes report selected, cube2 wins.
		if(cube1.GetComponent<rollC>().CubeSelected == true)
		{
			target = cube1;
		}
		if(cube2.GetComponent<rollC>().CubeSelected == true)
		{
			target = cube2;
		}
		
		pos2 = target.transform.position;
		
		pos2.y = pos1.y;
		
		// At 60 fps with scrollSpeed 30 the factor is 0.5, so the camera covers half the remaining
		// gap each frame; Lerp clamps factors above 1, which snaps it to the goal.
		transform.position = Vector3.Lerp(transform.position, pos2 + new Vector3(-distance,distance,-distance), scrollSpeed * Time.deltaTime);
		
		Quaternion newRotation = Quaternion.LookRotation(pos2 - transform.position);
		
		// Rotation eases at a factor of 10 per second, independent of scrollSpeed.
		transform.rotation = Quaternion.Slerp(transform.rotation, newRotation, Time.deltaTime * 10);
		
	}
	
	void OnGUI()
	{
	}
}
