// Stand-in for the StartApp ad SDK's Unity wrapper. There is no ad network: an ad that loadAd asks
// for is ready from the next frame on, showAd shows a ready ad, and the back key closes a shown one.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static int loadedAt = -1;
		static bool showing;

		internal static void Reset()
		{
			loadedAt = -1;
			showing = false;
		}

		public static void loadAd()
		{
			if (loadedAt < 0)
				loadedAt = Time.frameCount;
		}

		public static bool showAd()
		{
			if (loadedAt < 0 || Time.frameCount <= loadedAt)
				return false;
			loadedAt = -1;
			showing = true;
			EngineHost.Events.Add("ad shown");
			return true;
		}

		// True while an ad shows, and closes it; false leaves the back key to the app.
		public static bool onBackPressed(string gameObjectName)
		{
			bool taken = showing;
			showing = false;
			return taken;
		}
	}
}
