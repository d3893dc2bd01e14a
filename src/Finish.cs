/*
 * Detects a canli-tagged cube within one unit above this tile whose rollC has conmytop set. It
 * then marks this tile and every Finish-tagged object as finished.
 */
using UnityEngine;
 
public class Finish : MonoBehaviour {
    public bool fnished;
    RaycastHit hit;
    Vector3 upRay;
    bool played;
    void Start()
    {
        // Computed once, so later rotation of the tile does not change the ray direction.
        upRay = transform.TransformDirection(Vector3.up);
    }
	void Update () {
        // When the ray hits nothing, fnished keeps whatever value it last had.
        if (Physics.Raycast(transform.position, upRay, out hit, 1))
        {
            if (hit.collider.gameObject.tag == "canli")
            {
                if (hit.collider.gameObject.GetComponent<rollC>().conmytop)
                {
                    fnished = true;   
                    GameObject[] objects = GameObject.FindGameObjectsWithTag("Finish");
                    foreach (GameObject a in objects)
                    {
                            a.GetComponent<Finish>().fnished = true;
                    }
                }
                else fnished = false;
            }
        }
	}
}
