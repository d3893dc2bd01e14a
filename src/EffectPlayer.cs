/*
 * Plays one of six effect clips, chosen at random, through the object's audio component. It plays
 * once for each time the public effplay flag is set to true.
 */
using UnityEngine;

public class EffectPlayer : MonoBehaviour {
    public bool effplay;
	public AudioClip Clip1;    
	public AudioClip Clip2;  
	public AudioClip Clip3;    
	public AudioClip Clip4;    
	public AudioClip Clip5;    
	public AudioClip Clip6;
	void Start () {
	
	}
	

	void Update () {
        // Integer Random.Range excludes its upper bound, so a is 1 to 6, one value per clip; it is
        // drawn every frame but used only when effplay is set.
        int a = Random.Range(1, 7);
        if (effplay)
        {
            // Cleared before playing so one true setting yields exactly one clip.
            effplay = false;
            if (a == 1)
            {
                audio.PlayOneShot(Clip1);
            }
            else if (a == 2)
            {
                audio.PlayOneShot(Clip2);
            }
            else if (a == 3)
            {
                audio.PlayOneShot(Clip3);
            }
            else if (a == 4)
            {
                audio.PlayOneShot(Clip4);
            }
            else if (a == 5)
            {
                audio.PlayOneShot(Clip5);
            }
            else
            {
                audio.PlayOneShot(Clip6);
            }
        }	
	}
}
