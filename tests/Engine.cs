using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the stand-in engine afresh and plays the host's part in it.
public abstract class EngineTest
{
	protected EngineTest() { EngineHost.Reset(); }

	protected static void Scenes(params string[] names)
	{
		foreach (string name in names)
			EngineHost.AddScene(name, () => { });
	}

	// Adds a scene that build makes, loads it and runs its first frame.
	protected static void Play(Action build)
	{
		EngineHost.AddScene("test", build);
		EngineHost.Load("test");
		EngineHost.Frame();
	}

	protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	protected static GameObject Prefab(string name, string tag)
	{
		GameObject g = EngineHost.Prefab(name);
		g.tag = tag;
		g.AddComponent<Collider>();
		return g;
	}

	protected static void Set(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }

	protected static bool Drew(string image) { return EngineHost.Drawing.Any(d => d.image == image); }

	protected static string Label(string start) { return EngineHost.Drawing.Where(d => d.kind == "Label" && d.text.StartsWith(start)).Select(d => d.text).FirstOrDefault(); }

	// Clicks the middle of the nth button that the last frame drew with that image.
	protected static void Click(string image, int nth = 0)
	{
		Rect r = EngineHost.Drawing.Where(d => d.kind == "Button" && d.image == image).ElementAt(nth).rect;
		EngineHost.Click(r.x + r.width / 2, r.y + r.height / 2);
		EngineHost.Frame();
	}

	protected static void Key(KeyCode key)
	{
		EngineHost.Press(key);
		EngineHost.Frame();
		EngineHost.Release(key);
		EngineHost.Frame();
	}

	protected static void Near(float expected, float actual, float within = 0.05f) { Assert.InRange(actual, expected - within, expected + within); }
}
