/*
 * Blinks an eye by shrinking its z scale while c1's rollC is flopping and growing it back
 * otherwise, and shows the mesh only while that rollC reports conmybot.
 */
using UnityEngine;

public class EyeAnim : MonoBehaviour {
    public GameObject c1;
	void Start () {
	  
	}
	
	
	void Update () {
        if(c1.GetComponent<rollC>().flopping){
            transform.localScale -= new Vector3 (0, 0, 0.1f);
            if (transform.localScale.z < 0)
            {
                // Shrinking 0.1 per frame from 0.2 passes zero on about the third frame, where z
                // is pinned at 0.
                transform.localScale = new Vector3(0.2f, 1, 0);
            }
        }
        if (!c1.GetComponent<rollC>().flopping)
        {
            transform.localScale += new Vector3(0, 0, 0.05f);
            if (transform.localScale.z > 0.2f)
            {
                // Growing 0.05 per frame, z is capped at 0.2, about four frames from closed.
                transform.localScale = new Vector3(0.2f, 1, 0.2f);
            }
        }
        if (c1.GetComponent<rollC>().conmybot)
        {
            GetComponent<MeshRenderer>().enabled = true;
        }
        else
        {
            GetComponent<MeshRenderer>().enabled = false;
        }
	}
}
