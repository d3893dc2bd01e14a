using UnityEngine;

/// <summary>
/// Fills the label once at start with the three-star target for moves or for time. If both flags
/// are set, time wins.
/// </summary>
public class starlabeltaker : MonoBehaviour {

	public bool move;
	public bool time;
	
	// Use this for initialization
	
	void Start () {
		if (move)
		{
			gameObject.GetComponent<UILabel>().text=Camera.main.GetComponent<ScoreSubmitter>().starMove_3+"";
		}
		
		if (time)
		{
			gameObject.GetComponent<UILabel>().text=Camera.main.GetComponent<ScoreSubmitter>().starSec_3+"";
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
