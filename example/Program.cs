// The host's part, played by the stand-in engine: it builds the scenes that the scripts load by
// name, starts at GUI1 (or the scene named by the first argument) and reads one command a line:
//   click X Y     a click at GUI pixels X, Y of the 1280x720 screen
//   key NAME      a KeyCode pressed for one frame
//   wait SECONDS  that much game time
// After each it prints what the last frame drew and what the scripts did.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	// Every Texture field that the Inspector would fill gets a blank placeholder named after it.
	public static T With<T>(GameObject g) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.FieldType == typeof(Texture)))
			f.SetValue(c, new Texture2D { name = f.Name });
		return c;
	}

	static GameObject Clock<T>() where T : MonoBehaviour, new()
	{
		GameObject g = new GameObject("Timer");
		g.AddComponent<GUIText>();
		GameObject ad = EngineHost.Prefab("admobInt");
		ad.AddComponent<startAppShow>();
		typeof(T).GetField("admobInt").SetValue(With<T>(g), ad);
		return g;
	}

	// The scenes in build order, each with the scripts and Inspector fields that it needs.
	public static void Register()
	{
		EngineHost.AddScene("GUI1", () => { GameObject g = new GameObject("Menu"); With<MainMenu>(g); g.AddComponent<AdvertisementManager>(); });
		EngineHost.AddScene("loadingScreen", () => With<loadingScreen>(new GameObject("Loading")));
		EngineHost.AddScene("bottle 3", () => Clock<Timer3>());
		EngineHost.AddScene("bottle 5", () => Clock<TimerBottle5>());
		EngineHost.AddScene("bottle 8", () => Clock<TimerBottle>());
		EngineHost.AddScene("bottle 7", () => Clock<TimerBottle7>());
	}

	static void Main(string[] args)
	{
		Register();
		EngineHost.Load(args.Length > 0 ? args[0] : "GUI1");
		EngineHost.Frame();
		Show("start");
		string line;
		while (!EngineHost.Quit && (line = Console.ReadLine()) != null)
		{
			string scene = Application.loadedLevelName;
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 3 && word[0] == "click")
			{
				EngineHost.Click(float.Parse(word[1]), float.Parse(word[2]));
				EngineHost.Frame();
			}
			else if (word.Length == 2 && word[0] == "key")
			{
				KeyCode key = Enum.Parse<KeyCode>(word[1]);
				EngineHost.Press(key);
				EngineHost.Frame();
				EngineHost.Release(key);
				EngineHost.Frame();
			}
			else if (word.Length == 2 && word[0] == "wait")
				EngineHost.Run(float.Parse(word[1]));
			else
			{
				Console.WriteLine("? click X Y | key NAME | wait SECONDS");
				continue;
			}
			// A scene that has just been loaded shows its first frame.
			if (Application.loadedLevelName != scene)
				EngineHost.Frame();
			Show(line);
		}
	}

	static void Show(string command)
	{
		Console.WriteLine("> " + command + "    [scene " + Application.loadedLevelName + ", " + Time.time.ToString("0.00") + " s]");
		foreach (Drawn d in EngineHost.Drawing)
			Console.WriteLine("  " + d);
		foreach (string e in EngineHost.Events.Distinct())
			Console.WriteLine("  * " + e);
		EngineHost.Events.Clear();
	}
}
