/*
 * Drives the ad and level-stats scripts through the engine host and checks what they leave behind:
 * the kills label, the banner settings, shown-ad events and the quit flag. Ad behaviour comes from
 * StartAppWrapper, where a loaded ad can only be shown from the frame after it was loaded. The
 * level-stats case uses the shared AppLevelData instance directly, without a scene.
 */
using UnityEngine;
using Xunit;

public class AdsAndStatsTests : EngineTest
{
	[Fact]
	public void KillsLabelShowsTheKillsThatTheLevelStatsCounted()
	{
		// The stats live in one shared instance that outlasts EngineHost.Reset, so they are zeroed
		// before counting.
		AppLevelData.Instance.ResetData();
		Play(() => new GameObject("gui").AddComponent<FortGameGUI>());
		AppLevelData.Instance.IncreaseKilled();
		AppLevelData.Instance.IncreaseKilled();
		// The label shows the count after a frame has drawn the GUI again.
		EngineHost.Frame();
		Assert.Equal("Enemies killed: 2", Label("Enemies"));
	}

	[Fact]
	public void BannerIsSetUpAtTheBottomCentredAndAdsEnabled()
	{
		Play(() => new GameObject("ads").AddComponent<AdvertisementManager>());
		Assert.Equal((AdvertisementHandler.AdvSize.BANNER, AdvertisementHandler.Position.BOTTOM, AdvertisementHandler.Position.CENTER_HORIZONTAL), (AdvertisementHandler.size, AdvertisementHandler.vertical, AdvertisementHandler.horizontal));
		Assert.True(AdvertisementHandler.enabled);
	}

	[Fact]
	public void InterstitialRetriesUntilAnAdIsShownThenStops()
	{
		// An empty scene is loaded first so that the prefab is instantiated into a running scene.
		Play(() => { });
		GameObject ad = EngineHost.Prefab("ad");
		ad.AddComponent<startAppShow>();
		Object.Instantiate(ad);
		// Right after instantiation no ad can be shown yet, because the wrapper only shows an ad
		// from the frame after loadAd.
		Assert.DoesNotContain("ad shown", EngineHost.Events);
		EngineHost.Run(1);
		// Exactly one event after a second of frames means the script kept trying until showAd
		// succeeded and then stopped asking.
		Assert.Single(EngineHost.Events, "ad shown");
	}

	[Fact]
	public void BackKeyClosesAShownAdFirstAndOtherwiseQuits()
	{
		// Without any ad script, the back key goes straight to quitting.
		Play(() => Obj("back").AddComponent<StartAppBackPlugin>());
		Key(KeyCode.Escape);
		Assert.True(EngineHost.Quit);

		// Clears the quit flag and the scene so that the second half starts over.
		EngineHost.Reset();
		Play(() =>
		{
			GameObject g = Obj("back");
			g.AddComponent<StartAppBackPlugin>();
			g.AddComponent<startAppShow>();
		});
		// The extra frame lets startAppShow's ad be shown, so the first Escape has an ad to close.
		EngineHost.Frame();
		Key(KeyCode.Escape);
		// The first Escape is taken by onBackPressed closing the ad, so the app keeps running.
		Assert.False(EngineHost.Quit);
		Key(KeyCode.Escape);
		Assert.True(EngineHost.Quit);
	}

	[Fact]
	public void LevelStatsAddUpInOneInstanceAndResetKeepsTheLevelSettings()
	{
		AppLevelData data = AppLevelData.Instance;
		// Instance hands back the same object each time.
		Assert.Same(data, AppLevelData.Instance);
		data.ResetData();
		data.IncreaseKilled();
		data.IncreaseHeadShots();
		data.AddScore(10);
		data.AddScore(5);
		data.AddCoins(3);
		Assert.Equal((1, 1, 15, 3), (data.Killed, data.HeadShots, data.score, data.coins));
		data.SetTarget(20);
		data.SetTimeDuration(90);
		data.SetPlayerPos(new Vector3(1, 2, 3));
		data.VolumeOn = false;
		data.OverAllTopScore = 99;
		data.Accuracy = 50;
		data.ResetData();
		// ResetData zeroes the per-round counters: kills, head shots, accuracy, score and coins
		// (10 + 5 gave a score of 15 before).
		Assert.Equal((0, 0, 0, 0, 0), (data.Killed, data.HeadShots, data.Accuracy, data.score, data.coins));
		// The level settings, the volume flag, the top score and the player position come through
		// the reset unchanged.
		Assert.Equal((20, 90, false, 99, 3f), (data.target, data.timeDuration, data.VolumeOn, data.OverAllTopScore, data.PlayerPos.z));
	}
}
