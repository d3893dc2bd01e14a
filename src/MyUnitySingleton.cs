using UnityEngine;

public class MyUnitySingleton : MonoBehaviour
{
	
	//Declare the store variable
	private static MyUnitySingleton instance = null;
	
	//Provide public property that can access the singleton instance from other scripts
	public static MyUnitySingleton Instance{
		get{
			return instance;
		}
	}
	
	/// <summary>
	/// The first instance wins; later copies, for example from reloading a scene, destroy
	/// themselves.
	/// </summary>
	void Awake ()
	{
		//Checks if there's already an instance of this object 
		if (instance != null && instance != this){
			
			/* If there's another instance of this object existing, 
			 * destroys this new instance's GameObject and keeps the existing one
			 */
			Destroy (this.gameObject);
            
			return; 
		}
		
		instance = this;
		
		// Keeps the surviving object alive across scene loads.
		DontDestroyOnLoad (this.gameObject);
	}
	
	void detry()
	{
		Destroy (this.gameObject);
	}
	
}
