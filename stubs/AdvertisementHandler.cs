// Stand-in for the banner ad SDK's Unity handler. There is no ad network: it keeps the banner's
// settings and whether ads are enabled, for the host to read.
public static class AdvertisementHandler
{
	public enum AdvSize { BANNER }
	public enum AdvOrientation { HORIZONTAL }
	public enum Position { BOTTOM, CENTER_HORIZONTAL }
	public enum AnimationInType { SLIDE_IN_LEFT }
	public enum AnimationOutType { FADE_OUT }
	public enum LevelOfDebug { LOW }

	public static string appId;
	public static AdvSize size;
	public static Position vertical, horizontal;
	public static bool enabled;

	internal static void Reset()
	{
		appId = null;
		enabled = false;
	}

	public static void Instantiate(string id, AdvSize advSize, AdvOrientation orientation, Position verticalPosition, Position horizontalPosition, bool testMode, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug debugLevel)
	{
		appId = id;
		size = advSize;
		vertical = verticalPosition;
		horizontal = horizontalPosition;
	}

	public static void EnableAds() { enabled = true; }
}
