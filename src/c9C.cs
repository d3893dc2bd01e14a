/*
 * Runs the game clock and score display, and collects fall reports from the block scripts. A
 * once-a-second callback counts clck down and plays a tick near the end. Each Update it writes the
 * labels, folds fall1 to fall8 into fall, handles pause and game over, and plays one-shot sounds
 * raised by other scripts. It also counts tagged blocks to steer cretorC's spawning. The fall
 * flags are cleared last, so fall depends on which blocks ran their Update since this one last
 * ran.
 */
using UnityEngine;

public class c9C : MonoBehaviour {
	public bool patla;
	public GUIStyle myStyle = new GUIStyle();
	public Font font;
	public Font font2;
	public AudioClip otherClip;
	public AudioClip otherClip2;
	public AudioClip countingS;
	
	public int score;
	private string namme = "your name";
	private bool scoring;
	public bool fall;
	public bool fall1;
	public bool fall2;
	public bool fall3;
	public bool fall4;
	public bool fall5;
	public bool fall6;
	public bool fall7;
	public bool fall8;
	public bool counting;
	/// <summary>
	/// Seconds left on the clock. LaunchProjectile lowers it by one per second and floors it at 0,
	/// and Update can raise it again.
	/// </summary>
	public int clck=5;
	private bool toggle;
	private bool onetime;
	private int blockcount;

	void OnSubmit()
	{	
		UILabel textlabel=GameObject.Find("Labelin").GetComponent<UILabel>();

		// Posts the same value the labels show; for example, score 60 gives 60*10-540 = 60.
		GetComponent<PostScores>().dore(textlabel.text,score*10-540);
		Debug.Log(textlabel.text);
	}
	// Use this for initialization
	void Start () {
		InvokeRepeating("LaunchProjectile",2,1);
	}
	
	void LaunchProjectile()
	{		
		clck--;
		if (clck<0)
		{
			clck=0;
		}
		// The tick clip plays only while clck is between 1 and 10 after the decrement.
		if (clck>0 && clck<=10)
		{
			audio.PlayOneShot (otherClip2);
		}
		
	}
	void OnGUI()
	{
		GUI.skin.font=font;  
		myStyle.font=font2; 
		if (clck<=0)
		{

		}
	}
	// Update is called once per frame
	void Update () {
		Debug.Log(score);
		// The labels change only once score reaches 54, which shows 0; each further point adds 10,
		// so score 56 shows 20.
		if (score>=54)
	{
		UILabel scorelabel=GameObject.Find("Label01").GetComponent<UILabel>();
		scorelabel.text =""+(score*10-540);
		UILabel lastscorelabel=GameObject.Find("LastScore").GetComponent<UILabel>();
		lastscorelabel.text =""+(score*10-540);

	}
	UILabel clocklabel=GameObject.Find("Label02").GetComponent<UILabel>();
	clocklabel.text =clck+"";

	if (fall1 || fall2 || fall3 || fall4 || fall5 || fall6 || fall7 || fall8)
	{
		fall=true;
	}
	else
	{
		fall=false;	
	}
	
	if (Input.GetKeyUp("p")){
			toggle=!toggle;
			if (toggle==true)
			{
				Time.timeScale=0;
			}
			else
			{
				Time.timeScale=1;
			}
		}

GameObject gameover=GameObject.Find("GameOver");
		if (clck<=0)
		{
			// onetime makes the GameOver animation play only on the first frame that clck is at or
			// below zero, not on every later frame.
			if (onetime==false)
			{
				
				
				gameover.animation.Play();
				Debug.Log("laaaan");
			}
			onetime=true;
			
			
		}
		


		
		GameObject creator=GameObject.Find("CubeCreator");
		// patla and counting are raised by other scripts (c7C sets counting). Each plays its clip
		// once and is cleared here.
		if (patla)
		{
			audio.PlayOneShot (otherClip);
			patla=false;
		}
		
		if (counting)
		{
			audio.PlayOneShot (countingS);
			counting=false;
		}
		
		
		int blocks =
		GameObject.FindGameObjectsWithTag("c1").Length + 
			GameObject.FindGameObjectsWithTag("c2").Length + 
			GameObject.FindGameObjectsWithTag("c3").Length + 
			GameObject.FindGameObjectsWithTag("c4").Length + 
			GameObject.FindGameObjectsWithTag("c5").Length + 
			GameObject.FindGameObjectsWithTag("c6").Length + 
			GameObject.FindGameObjectsWithTag("c7").Length + 
			GameObject.FindGameObjectsWithTag("c8").Length 
			;
		
		if (creator.GetComponent<cretorC>().yHz>=9 && blocks==44)
		{
			scoring=true;
		}
		
		blockcount=blocks;
		
		
		// While cretorC has stopped spawning, having 43 or fewer tagged blocks adds one to
		// cubcount every frame, and that restarts spawning.
		if (blocks<=43 && creator.GetComponent<cretorC>().cunt==false)
		{
			creator.GetComponent<cretorC>().cubcount++;
		}
		
		// While spawning is active and at most 61 blocks exist, the clock gains one second per
		// frame.
		if (blocks<=61 && creator.GetComponent<cretorC>().cunt==true)
		{
			clck++;
		}
		
		// The flags are cleared after they are read, so block scripts must raise them again each
		// frame for fall to stay true.
		fall1=false;
		fall2=false;
		fall3=false;
		fall4=false;
		fall5=false;
		fall6=false;
		fall7=false;
		fall8=false;
	}
}
