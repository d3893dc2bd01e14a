using UnityEngine;
using System.Collections;

/// <summary>
/// Sends a name and score to the leaderboard at addScoreURL, a setting that ends in "?".
/// </summary>
public class PostScores : MonoBehaviour {
	public string addScoreURL;

	public void dore (string name, int score) {
		StartCoroutine(PostScore(name, score));
	}

	IEnumerator PostScore (string name, int score) {
		WWW hs_post = new WWW(addScoreURL + "name=" + WWW.EscapeURL(name) + "&score=" + score);
		yield return hs_post;
		if (hs_post.error != null) {
			Debug.Log("There was an error posting the high score: " + hs_post.error);
		}
	}
}
