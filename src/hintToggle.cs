using UnityEngine;

/// <summary>
/// Hint button state, read by hintBlink; the sprite shows whether hints are on.
/// </summary>
public class hintToggle : MonoBehaviour {

    public bool hint_open;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Called by name from the UI; flips the state and swaps the sprite to match.
    /// </summary>
    void Toggle()
    {
        hint_open = !hint_open;
        if (hint_open)
        {
            gameObject.GetComponentInChildren<UISprite>().spriteName = "hint_on";

        }

        if (!hint_open)
        {
            gameObject.GetComponentInChildren<UISprite>().spriteName = "hint_off";

        }
    }
}
