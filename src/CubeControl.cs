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
            // Rotation is left free while the key is held, so the torque turns the cube.
            rigidbody.constraints = RigidbodyConstraints.None;
           
        }
        else
        {
            rigidbody.constraints = RigidbodyConstraints.None;
            
        }



        if (Input.GetKey(KeyCode.DownArrow))
        {
            rigidbody.AddRelativeTorque(0, 0, 10);
            rigidbody.constraints = RigidbodyConstraints.None;
            
        }
	}
}
