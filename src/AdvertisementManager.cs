/*
 * Shows a bottom-left banner ad at startup unless a saved flag says ads were removed, and calls
 * DisableAds on every frame while that flag is set. The flag is read only in Start, so a later
 * change to the stored value has no effect until the component starts again. The nested
 * PlayerPrefsX stores booleans in PlayerPrefs as the integers 1 and 0.
 */
using UnityEngine;

public class AdvertisementManager : MonoBehaviour
{
	private bool adsremoved;
	
	void Start ()
	{
		
		// The one-argument GetBool returns false for a missing key, because PlayerPrefs.GetInt
		// then yields 0, so ads are shown on a first run.
		adsremoved = PlayerPrefsX.GetBool("AddsRemoved");
		
		
		if(adsremoved == false)
		{
		Debug.Log("Unity Calling Start");
		AdvertisementHandler.Instantiate(
			"ca-app-pub-0000000000000000/0000000000",		
			AdvertisementHandler.AdvSize.BANNER,
			AdvertisementHandler.AdvOrientation.HORIZONTAL,
			AdvertisementHandler.Position.BOTTOM,
			AdvertisementHandler.Position.LEFT,
			false,
			AdvertisementHandler.AnimationInType.SLIDE_IN_LEFT,
			AdvertisementHandler.AnimationOutType.FADE_OUT,
			AdvertisementHandler.LevelOfDebug.LOW
		);
		
		AdvertisementHandler.EnableAds();
		}
	}
	
	
	void Update()
	{
		if(adsremoved == true)
		{
			AdvertisementHandler.DisableAds();
		}
	}
	
	public class PlayerPrefsX {
	    public static void SetBool(string name, bool booleanValue) {
	        PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
	    }
		
	    /// <summary>
	    /// Any stored integer other than 1, including the 0 returned for a missing key, reads as
	    /// false.
	    /// </summary>
	    public static bool GetBool(string name) {
	        return PlayerPrefs.GetInt(name) == 1 ? true : false;
	    }
		
	    /// <summary>
	    /// Unlike the one-argument overload, this tells a missing key apart from a stored false.
	    /// </summary>
	    public static bool GetBool(string name, bool defaultValue) {
	        if (PlayerPrefs.HasKey(name)) {
	            return GetBool(name);
	        }
			
	        return defaultValue;
	    }
	}
}
