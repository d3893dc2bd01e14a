/*
 * Fills the star sprites one after another once the level is finished. The star count comes from
 * ScoreSubmitter. Every instance advances its own fillom and star flags through the same order:
 * first star, then second, then third. Only the instance whose object name matches the star being
 * filled sets its sprite fill and plays sounds and particles. A star is filled only if starcount
 * reaches it, so 2 stars stop after the second.
 */
using UnityEngine;

public class starfiller : MonoBehaviour {


	
	private int starcount;
	public float fillom;
	public bool star1fill;
	public bool star2fill;
	public bool star3fill;
	
	private GameObject fnishpoint;
	public bool audioplaying;
	public AudioClip bubblecount;
	public AudioClip starbell;
	public GameObject starparticle;
	
	void Start () {
		fnishpoint=GameObject.Find("fnishPoint");
	}
	
	// Update is called once per frame
	void Update () {
		if (fnishpoint.GetComponent<Finish>().fnished)
		{
			starcount=Camera.mainCamera.GetComponent<ScoreSubmitter>().star;
			// At 0.015 per frame a star needs 67 frames: 66 steps reach 0.99 and the 67th reaches
			// 1.005.
			fillom+=0.015f;
			audio.volume=0.6f;
			// Checks run from the third star down, so a star finished this frame only starts the
			// next one on the following frame. fillom goes back to 0 after each star.
			if (starcount==3 && star2fill && star3fill==false)
			{
				if (gameObject.name=="3thStar_fill")
				{
					// audioplaying makes the bubble sound and particle fire once per star, not on
					// every frame of the fill.
					if (audioplaying==false)
					{
						audio.PlayOneShot(bubblecount);
						audioplaying=true;
						Instantiate(starparticle,transform.position,transform.rotation);
					}
					gameObject.GetComponent<UISprite>().fillAmount=fillom;
				}
				
				if (fillom>=1)
				{
					fillom=0;
					star3fill=true;
					audio.Stop();
					audioplaying=false;
					if (gameObject.name=="3thStar_fill")
					{
						audio.PlayOneShot(starbell);
					}
				}	
			}
			
			if (starcount>=2 && star1fill && star2fill==false)
			{
				if (gameObject.name=="2ndStar_fill")
				{
					if (audioplaying==false)
					{
						audio.PlayOneShot(bubblecount);
						audioplaying=true;
						Instantiate(starparticle,transform.position,transform.rotation);
					}
					gameObject.GetComponent<UISprite>().fillAmount=fillom;
				}
				
				if (fillom>=1)
				{
					fillom=0;
					star2fill=true;
					audio.Stop();
					audioplaying=false;
					if (gameObject.name=="2ndStar_fill")
					{
						audio.PlayOneShot(starbell);
					}
				}	
			}
			
			if (starcount>=1 && star1fill==false)
			{
				if (gameObject.name=="1stStar_fill")
				{
					if (audioplaying==false)
					{
						audio.PlayOneShot(bubblecount);
						audioplaying=true;
						// Only the first star's particle is parented to this object, so it follows
						// its movement.
						GameObject partcl=(GameObject) Instantiate(starparticle,transform.position,transform.rotation);
						partcl.transform.parent=transform;
						
						
					}
					gameObject.GetComponent<UISprite>().fillAmount=fillom;
				}
				
				if (fillom>=1)
				{
					fillom=0;
					star1fill=true;
					audio.Stop();
					audioplaying=false;
					if (gameObject.name=="1stStar_fill")
					{
						audio.PlayOneShot(starbell);
					}
				}	
			}
		}
	}
}
