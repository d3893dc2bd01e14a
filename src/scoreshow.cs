using UnityEngine;

/// <summary>
/// Shows the level's score once it is finished; newhigh tells whether it beats the best score
/// stored before this finish.
/// </summary>
public class scoreshow : MonoBehaviour {
	public bool newhigh;
	private GameObject fnishpoint;
	private int best;

	void Start () {
		fnishpoint = GameObject.Find("fnishPoint");
		best = PlayerPrefs.GetInt(Camera.mainCamera.GetComponent<ScoreSubmitter>().levelName + "_score");
	}

	void Update () {
		if (fnishpoint.GetComponent<Finish>().fnished) {
			int score = Camera.mainCamera.GetComponent<ScoreSubmitter>().totalscore;
			gameObject.GetComponent<UILabel>().text = score.ToString();
			newhigh = score > best;
		}
	}
}
