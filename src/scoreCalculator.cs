using UnityEngine;

/// <summary>
/// Adds up the steps of every "canli" cube, each frame.
/// </summary>
public class scoreCalculator : MonoBehaviour {
	public int totalStep;

	void Update () {
		totalStep = 0;
		foreach (GameObject cube in GameObject.FindGameObjectsWithTag("canli")) {
			totalStep += cube.GetComponent<rollC>().stepCounter;
		}
	}
}
