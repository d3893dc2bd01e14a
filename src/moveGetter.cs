using UnityEngine;

/// <summary>
/// Mirrors the move count from scoreCalculator on the Main Camera into this label.
/// </summary>
public class moveGetter : MonoBehaviour {
    
    GameObject maincam;

	// Use this for initialization
	void Start () 
    {
        maincam = GameObject.Find("Main Camera");
        
	}

	// Update is called once per frame
	void Update () 
    {
        gameObject.GetComponent<UILabel>().text = maincam.GetComponent<scoreCalculator>().totalStep.ToString();
	}
}
