/*
 * Each Toggle call flips settings_enabled, then plays the forward clip when it becomes true and
 * the reverse clip when it becomes false.
 */
using UnityEngine;

public class settingstoggle : MonoBehaviour {
	public bool settings_enabled;
	public AnimationClip forward;
	public AnimationClip reverse;

	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	private void Toggle() 
	{
		settings_enabled = !settings_enabled;
		if (settings_enabled)
		{
			animation.clip = forward;
			animation.Play();
		}
		if (!settings_enabled)
		{
			animation.clip = reverse;
			animation.Play();		
		}
	}
}
