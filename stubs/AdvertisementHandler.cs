// Stand-in for the AdMob banner plug-in: no ad network is reached; it records whether the banner
// was created and whether it shows.
public static class AdvertisementHandler
{
	public enum AdvSize { BANNER }
	public enum AdvOrientation { HORIZONTAL }
	public enum Position { BOTTOM, LEFT }
	public enum AnimationInType { SLIDE_IN_LEFT }
	public enum AnimationOutType { FADE_OUT }
	public enum LevelOfDebug { LOW }

	public static bool created;
	public static bool showing;

	public static void Instantiate(string publisherId, AdvSize size, AdvOrientation orientation, Position vertical, Position horizontal,
		bool testing, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug levelOfDebug)
	{
		created = true;
	}

	public static void EnableAds() { showing = true; }
	public static void DisableAds() { showing = false; }
}
