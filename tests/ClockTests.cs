/*
 * Loads the real bird and bottle levels through Program.Register and plays their clocks to the
 * end, reading the Timer text, the drawn labels and the buttons. Bird levels count
 * DeadBird3-tagged objects at time out, and bottle levels compare the numOfBottles pref with a
 * target. Level loads a scene and runs its first frame, which already makes one second count off
 * the clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ClockTests : EngineTest
{
	/// <summary>
	/// The Timer's GUIText holds the remaining whole seconds.
	/// </summary>
	static string Shown() { return GameObject.Find("Timer").GetComponent<GUIText>().text; }

	static void Level(string scene)
	{
		Program.Register();
		EngineHost.Load(scene);
		EngineHost.Frame();
	}

	[Fact]
	public void BirdClockCountsDownAndFewerThanThirtyBirdsGiveGameOver()
	{
		Level("bottle 3");
		// 209 seconds is the 3:29 on the time label, since 3 * 60 + 29 = 209.
		Assert.Equal("209", Shown());
		Assert.Equal("Time : 3:29", Label("Time"));
		EngineHost.Run(60);
		Assert.Equal("Time : 2:29", Label("Time"));
		for (int i = 0; i < 29; i++)
			new GameObject("bird") { tag = "DeadBird3" };
		// 60 + 151 = 211 seconds are run, past the 210 on the clock, so the level has timed out.
		EngineHost.Run(151);
		Assert.True(Drew("gameOver"));
		Assert.False(Drew("levelComplete"));
		// Game over instantiates exactly one interstitial ad object.
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "admobInt(Clone)");
		Click("restart");
		// Restart stores the level number and goes through the loading screen.
		Assert.Equal(3, PlayerPrefs.GetInt("startLevel"));
		Assert.Equal("loadingScreen", Application.loadedLevelName);
	}

	[Fact]
	public void ThirtyBirdsCompleteTheBirdLevel()
	{
		Level("bottle 3");
		for (int i = 0; i < 30; i++)
			new GameObject("bird") { tag = "DeadBird3" };
		EngineHost.Run(211);
		Assert.True(Drew("levelComplete"));
		Assert.False(Drew("gameOver"));
	}

	[Fact]
	public void BirdClockPausesResumesAndQuits()
	{
		PlayerPrefs.SetInt("sound", 1);
		Level("bottle 3");
		// A sound pref of 1 comes with a paused listener.
		Assert.True(AudioListener.pause);
		Click("pause");
		EngineHost.Run(5);
		// While paused the clock stays at 209; after resuming, 5 seconds take it to 204.
		Assert.Equal("209", Shown());
		Assert.True(Drew("paused"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "admobInt(Clone)");
		Click("resume");
		EngineHost.Run(5);
		Assert.Equal("204", Shown());
		Key(KeyCode.Escape);
		Assert.True(Drew("quitScreen"));
		Click("no");
		// The frame after "no" shows the quit screen closed again.
		EngineHost.Frame();
		Assert.False(Drew("quitScreen"));
		Key(KeyCode.Escape);
		Click("yes");
		Assert.True(EngineHost.Quit);
	}

	[Theory]
	[InlineData("bottle 8", 45, 50, "level70", 7)]
	[InlineData("bottle 5", 40, 80, "level60", 6)]
	[InlineData("bottle 7", 35, 76, null, 0)]
	public void BottleClockCompletesAtItsTargetAndNextStartsTheFollowingLevel(string scene, int target, int seconds, string unlock, int next)
	{
		// The pref is set before loading to show that the level clears it on start.
		PlayerPrefs.SetInt("numOfBottles", target);
		Level(scene);
		Assert.Equal(0, PlayerPrefs.GetInt("numOfBottles"));
		Assert.Equal((seconds - 1).ToString(), Shown());
		// Reaching the target during play completes the level on the next frame.
		PlayerPrefs.SetInt("numOfBottles", target);
		EngineHost.Frame();
		Assert.True(Drew("levelComplete"));
		// The last bottle level draws no next button, so there is nothing to unlock or start.
		if (unlock == null)
			Assert.DoesNotContain(EngineHost.Drawing, d => d.image == "next");
		else
		{
			// Completing the level sets its unlock pref to 1.
			Assert.Equal(1, PlayerPrefs.GetInt(unlock));
			Click("next");
			Assert.Equal(next, PlayerPrefs.GetInt("startLevel"));
			Assert.Equal("loadingScreen", Application.loadedLevelName);
		}
	}

	[Theory]
	[InlineData("bottle 8", 45, 50, "level70")]
	[InlineData("bottle 5", 40, 80, "level60")]
	[InlineData("bottle 7", 35, 76, "level70")]
	public void BottleClockBelowItsTargetAtTimeOutIsGameOverAndRestartReloads(string scene, int target, int seconds, string unlock)
	{
		Level(scene);
		PlayerPrefs.SetInt("numOfBottles", target - 1);
		// seconds - 1.1 plus the first frame stays short of the time out; 0.2 seconds more passes
		// it.
		EngineHost.Run(seconds - 1.1f);
		Assert.False(Drew("gameOver"));
		EngineHost.Run(0.2f);
		Assert.True(Drew("gameOver"));
		// A lost level leaves the unlock pref at 0.
		Assert.Equal(0, PlayerPrefs.GetInt(unlock));
		EngineHost.Events.Clear();
		Click("restart");
		// Restart loads the same scene once, without the loading screen.
		Assert.Equal(new[] { "loaded: " + scene }, EngineHost.Events.Where(e => e.StartsWith("loaded")));
	}

	[Theory]
	[InlineData("bottle 8")]
	[InlineData("bottle 5")]
	[InlineData("bottle 7")]
	public void BottleClockPausesByButtonOrEscapeAndResumes(string scene)
	{
		Level(scene);
		Click("pause");
		// A time scale of 0 is how the bottle levels pause.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drew("paused"));
		Click("resume");
		Assert.Equal(1, Time.timeScale);
		// Escape pauses too, read on the frame while the key is held.
		EngineHost.Press(KeyCode.Escape);
		EngineHost.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drew("paused"));
	}
}
