using UnityEngine;

/// <summary>
/// Play state on the Main Camera: paused stops input and the timer, swiped is set by the first
/// swipe.
/// </summary>
public class swipe : MonoBehaviour {
	public bool paused;
	public bool swiped;
}
