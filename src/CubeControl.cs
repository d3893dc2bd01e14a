using UnityEngine;

/// <summary>
/// Turns the cube with the arrow keys by torque around its local z axis.
/// </summary>
public class CubeControl : MonoBehaviour {


	// Use this for initialization
	void Start () {



    
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            rigidbody.AddRelativeTorque(0, 0, -10);
            // Rotation is frozen while the key is held, so the torque alone does not spin the
            // cube.
            rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
           
        }
        else
        {
            // Only the up key clears the constraints, so holding down alone keeps rotation frozen
            // after the up branch runs.
            rigidbody.constraints = RigidbodyConstraints.None;
            
        }



        if (Input.GetKey(KeyCode.DownArrow))
        {
            rigidbody.AddRelativeTorque(0, 0, 10);
            rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
            
        }
	}
}
