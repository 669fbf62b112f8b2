// Stand-in for the Unity engine's player loop and the services around it (Time, Screen, Input,
// Debug, Application, PlayerPrefs, Resources, coroutines). EngineHost is the host's side of it:
// it registers scenes, runs frames, presses keys, clicks, and reads what the scripts did.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, float time)> destroyAt = new List<(Object, float)>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pressing = new HashSet<KeyCode>(), releasing = new HashSet<KeyCode>();
		internal static Vector2? click;
		internal static string pendingLevel;

		// Seconds of unscaled time that one frame lasts.
		public static float frameTime = 0.02f;
		// What the scripts logged, stored, loaded, opened, played and ignored, in order.
		public static readonly List<string> Events = new List<string>();
		// What the last frame's OnGUI drew, in order.
		public static readonly List<Drawn> Drawing = new List<Drawn>();
		public static bool Quit;

		public static void Reset()
		{
			foreach (GameObject g in scene.ToList())
				Kill(g);
			foreach (IList list in new IList[] { destroyAt, invokes, coroutines, scenes, Events, Drawing })
				list.Clear();
			prefs.Clear();
			held.Clear();
			pressing.Clear();
			releasing.Clear();
			click = null;
			pendingLevel = null;
			Quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
			Screen.width = 1280;
			Screen.height = 720;
			AudioListener.pause = false;
			Application.loadedLevel = -1;
			Application.loadedLevelName = null;
			StartApp.StartAppWrapper.Reset();
			AdvertisementHandler.Reset();
		}

		// Scenes are numbered in the order they are added, as in the build settings.
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		public static void Load(string name)
		{
			pendingLevel = name;
			Switch();
		}

		// An object outside the scene, to be instantiated, as a prefab asset is.
		public static GameObject Prefab(string name)
		{
			GameObject g = new GameObject(name);
			scene.Remove(g);
			return g;
		}

		// A click in GUI pixels (origin top left), seen by the next frame's OnGUI.
		public static void Click(float x, float y) { click = new Vector2(x, y); }
		public static void Press(KeyCode key) { pressing.Add(key); }
		public static void Release(KeyCode key) { releasing.Add(key); }

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / frameTime); n > 0; n--)
				Frame();
		}

		public static void Frame()
		{
			Time.frameCount++;
			down.Clear();
			up.Clear();
			down.UnionWith(pressing);
			up.UnionWith(releasing);
			held.UnionWith(pressing);
			held.ExceptWith(releasing);
			pressing.Clear();
			releasing.Clear();
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour b in Scripts().Where(b => !b.awoken))
				b.Wake();
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			if (Time.deltaTime > 0)
			{
				Send("FixedUpdate");
				foreach (Rigidbody body in Live().Select(g => g.rigidbody).Where(r => r != null))
					body.Step(Time.deltaTime);
			}
			Send("Update");
			foreach (Invocation i in invokes.ToList())
				while (i.due <= Time.time && !i.target.destroyed)
				{
					i.target.Call(i.method);
					if (i.rate <= 0)
					{
						invokes.Remove(i);
						break;
					}
					i.due += i.rate;
				}
			foreach (Coroutine c in coroutines.ToList())
				if (c.owner.destroyed)
					coroutines.Remove(c);
				else if (Time.frameCount > c.frame && Time.time >= c.resumeAt)
					c.Step();
			Drawing.Clear();
			Send("OnGUI");
			click = null;
			foreach (var d in destroyAt.ToList())
				if (d.time <= Time.time)
				{
					destroyAt.Remove(d);
					Kill(d.obj);
				}
			if (pendingLevel != null)
				Switch();
		}

		internal static IEnumerable<GameObject> Live() { return scene.Where(g => !g.destroyed && g.activeInHierarchy).ToList(); }

		static List<MonoBehaviour> Scripts() { return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Scripts().Where(b => b.started))
				b.Call(message);
		}

		internal static void Kill(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject g)
			{
				scene.Remove(g);
				foreach (Component c in g.components)
					c.destroyed = true;
			}
			else
				((Component)obj).gameObject.components.Remove((Component)obj);
		}

		// Unloads every object of the scene and builds the one asked for; an unknown name changes
		// nothing, as in the engine.
		static void Switch()
		{
			string name = pendingLevel;
			pendingLevel = null;
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0)
			{
				Events.Add("error: Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject g in scene.ToList())
				Kill(g);
			invokes.Clear();
			coroutines.Clear();
			destroyAt.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
			Events.Add("loaded: " + name);
			scenes[index].build();
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public enum KeyCode { Escape, LeftArrow, RightArrow }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return EngineHost.held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return EngineHost.down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return EngineHost.up.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Events.Add("log: " + message); }
		// There is no renderer to draw on.
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; }

		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) { EngineHost.pendingLevel = name; }
		public static void LoadLevel(int index) { LoadLevel(index >= 0 && index < EngineHost.scenes.Count ? EngineHost.scenes[index].name : "#" + index); }

		// Every scene that the host added is streamed whole.
		public static float GetStreamProgressForLevel(string levelName) { return EngineHost.scenes.Any(s => s.name == levelName) ? 1 : 0; }

		public static void OpenURL(string url) { EngineHost.Events.Add("opened: " + url); }

		public static void Quit()
		{
			EngineHost.Quit = true;
			EngineHost.Events.Add("quit");
		}
	}

	public static class PlayerPrefs
	{
		public static int GetInt(string key) { int v; return EngineHost.prefs.TryGetValue(key, out v) ? v : 0; }

		public static void SetInt(string key, int value)
		{
			EngineHost.prefs[key] = value;
			EngineHost.Events.Add("stored: " + key + "=" + value);
		}
	}

	public static class Resources
	{
		// A texture for each PNG in Assets/Resources beside the program, found by its name.
		public static Object Load(string path)
		{
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".png")) ? new Texture2D { name = path } : null;
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal float resumeAt;

		// Runs to the next yield; WaitForSeconds resumes it after that much game time, anything
		// else on the next frame.
		internal void Step()
		{
			frame = Time.frameCount;
			if (!routine.MoveNext())
				EngineHost.coroutines.Remove(this);
			else
				resumeAt = Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0);
		}
	}
}
