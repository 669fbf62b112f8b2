/*
 * Plays the main menu, the level select screen and the loading screen through the drawn GUI and
 * key presses, checking the stored prefs, the loaded scene and the logged events. Menu registers
 * the game's scripts, adds an empty "bottle 1" scene and runs the first frame of GUI1. The loading
 * screen case tries each startLevel from 0 to 8.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	static void Menu()
	{
		Program.Register();
		// Gives the level grid an empty scene to start from.
		Scenes("bottle 1");
		EngineHost.Load("GUI1");
		EngineHost.Frame();
	}

	[Fact]
	public void PlayOpensTheLevelGridAndLevelOneGoesThroughTheLoadingScreen()
	{
		Menu();
		Click("btnPlay");
		Assert.True(Drew("levels"));
		Click("1");
		Assert.Equal(1, PlayerPrefs.GetInt("startLevel"));
		Assert.Equal("loadingScreen", Application.loadedLevelName);
	}

	[Fact]
	public void LockedLevelsOnlyLogAndAnUnlockedOneStartsThroughTheLoadingScreen()
	{
		// Unlocks level 5, so that levels 2, 3, 4, 6 and 7 keep their locks.
		PlayerPrefs.SetInt("level50", 1);
		Menu();
		Click("btnPlay");
		Assert.Equal(5, EngineHost.Drawing.Count(d => d.image == "lock"));
		// The locks are clicked in drawing order, which maps the nth lock to its level number.
		foreach (var (nth, level) in new[] { (0, 2), (1, 3), (2, 4), (3, 6), (4, 7) })
		{
			EngineHost.Events.Clear();
			Click("lock", nth);
			// A locked level only logs its lock and loads nothing.
			Assert.Equal(new[] { "log: level" + level + "Lock" }, EngineHost.Events);
		}
		Click("5");
		Assert.Equal(5, PlayerPrefs.GetInt("startLevel"));
		Assert.Equal("loadingScreen", Application.loadedLevelName);
	}

	[Fact]
	public void SoundIsStoredAndPausesTheListener()
	{
		PlayerPrefs.SetInt("sound", 1);
		Menu();
		Assert.True(AudioListener.pause);
		// Turning sound off stores 0 and unpauses the listener, the reverse of what a stored 1
		// does.
		Click("btnSoundOn");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.False(AudioListener.pause);
		// The extra frame draws the buttons for the new sound state before btnSoundOff is clicked.
		EngineHost.Frame();
		Click("btnSoundOff");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void HelpMoreAndEscapeStepBackToTheQuitPrompt()
	{
		Menu();
		Click("btnHelp");
		Assert.True(Drew("helpScreen"));
		// Escape leaves help for the main menu, where btnMore is drawn.
		Key(KeyCode.Escape);
		Click("btnMore");
		Assert.Contains("opened: https://play.google.com/store/apps/developer?id=Sample+Games", EngineHost.Events);
		Click("btnPlay");
		// The first Escape only closes the level grid; the second brings up the quit prompt.
		Key(KeyCode.Escape);
		Assert.False(Drew("levels"));
		Key(KeyCode.Escape);
		Assert.True(Drew("quitScreen"));
		Click("noo");
		// The frame after "noo" draws the menu again without the prompt.
		EngineHost.Frame();
		Assert.True(Drew("btnPlay"));
		Assert.False(Drew("quitScreen"));
		Key(KeyCode.Escape);
		Click("yess");
		Assert.True(EngineHost.Quit);
	}

	[Fact]
	public void LevelSelectScreenLoadsEachLevelAndGoesBack()
	{
		Scenes("GUI1", "loadingScreen", "level2", "level3");
		Play(() => Program.With<GuiLevels>(new GameObject("Levels")));
		foreach (var (button, scene) in new[] { ("level1", "loadingScreen"), ("level2", "level2"), ("level3", "level3"), ("back", "GUI1") })
		{
			// Every click leaves the scene, so the select screen is loaded again before each one.
			EngineHost.Load("test");
			EngineHost.Frame();
			// Level 1 goes through the loading screen while levels 2 and 3 load directly.
			Click(button);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		EngineHost.Load("test");
		// Key runs the first frame itself, with Escape already held.
		Key(KeyCode.Escape);
		Assert.Equal("GUI1", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenLoadsTheStoredLevelOnceStreamedAndStaysOtherwise()
	{
		Program.Register();
		// "bottle 4" is not streamed.
		Scenes("bottle 1", "bottle 2");
		// Index level - 1 gives the scene for each level, so level 6 loads "bottle 8" and level 7
		// loads "bottle 7".
		string[] scene = { "bottle 1", "bottle 2", "bottle 3", "bottle 4", "bottle 5", "bottle 8", "bottle 7" };
		for (int level = 0; level <= 8; level++)
		{
			PlayerPrefs.SetInt("startLevel", level);
			EngineHost.Load("loadingScreen");
			EngineHost.Frame();
			// Level 0, level 8 and the unstreamed level 4 all leave the loading screen in place.
			Assert.Equal(level >= 1 && level <= 7 && level != 4 ? scene[level - 1] : "loadingScreen", Application.loadedLevelName);
		}
	}
}
