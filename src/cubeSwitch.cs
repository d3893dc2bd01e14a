/*
 * Swaps the selection between the objects named Cube2 and Cube3 by flipping their rollC
 * CubeSelected flags. It spawns the selectArrow prefab from Resources above whichever cube ends up
 * selected.
 */
using UnityEngine;

public class cubeSwitch : MonoBehaviour {
    public GameObject cube11;
    public GameObject cube22;
    public GameObject okk;
    bool splited;
	void Start () {
        cube11 = GameObject.Find("Cube2");
        cube22 = GameObject.Find("Cube3");
        // Requires selectArrow inside a Resources folder, and the prefab needs an Arrowdest
        // component for switching.
        okk = (GameObject)Resources.Load("selectArrow");
	}
	

    void switching()
    {
        // Equal flags are first set to Cube2 off, Cube3 on; after the flips below Cube2 is
        // selected. E.g. both true → false/true → flipped to true/false.
        if (cube11.GetComponent<rollC>().CubeSelected == cube22.GetComponent<rollC>().CubeSelected)
        {
            cube11.GetComponent<rollC>().CubeSelected = false;
            cube22.GetComponent<rollC>().CubeSelected = true;
        }
        // Flipping both keeps them different, so exactly one cube is selected afterwards.
        cube22.GetComponent<rollC>().CubeSelected = !cube22.GetComponent<rollC>().CubeSelected ;
        cube11.GetComponent<rollC>().CubeSelected = !cube11.GetComponent<rollC>().CubeSelected;
        
        if (cube22.GetComponent<rollC>().CubeSelected)
        {
            // The arrow sits 1.5 units above the cube, and Arrowdest is given the cube it belongs
            // to.
            GameObject ar = Instantiate(okk, cube22.transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity) as GameObject;
            ar.GetComponent<Arrowdest>().mycube = cube22;
        }
        if (cube11.GetComponent<rollC>().CubeSelected)
        {
            GameObject ar = Instantiate(okk, cube11.transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity) as GameObject;
            ar.GetComponent<Arrowdest>().mycube = cube11;
        }
    }
	void Update () {
    
	}
}
