/*
 * Sets up bottle spawners with Origin1, Origin2 and so on at x = 1, 2 and onwards, plus eleven
 * Bottle-tagged prefabs, then runs time and reads the spawns back. Xs names each spawn by the x of
 * its origin and Prefab by the prefab index in its clone name, so the exact sequences show both
 * which origin and which prefab came up. HitBottleCount's static flags and the numOfBottles pref
 * gate the layered spawner.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnerTests : EngineTest
{
	// A spawner whose OriginN stands at x = N, with prefabs p0, p1, ... tagged Bottle.
	static T Spawner<T>(int origins) where T : MonoBehaviour, new()
	{
		T spawner = null;
		Play(() =>
		{
			spawner = new GameObject("spawner").AddComponent<T>();
			for (int i = 1; i <= origins; i++)
				Set(spawner, "Origin" + i, Obj("origin", i));
			// Eleven prefabs, p0 to p10, let the range checks tell low indices from high ones.
			Set(spawner, "prefabs", Enumerable.Range(0, 11).Select(i => Prefab("p" + i, "Bottle").transform).ToArray());
		});
		return spawner;
	}

	static GameObject[] Bottles() { return GameObject.FindGameObjectsWithTag("Bottle"); }
	/// <summary>
	/// The sequence checks compare in the order that FindGameObjectsWithTag returns.
	/// </summary>
	static int[] Xs() { return Bottles().Select(g => (int)g.transform.position.x).ToArray(); }
	/// <summary>
	/// For "p10(Clone)" the '(' is at index 3, so Substring(1, 2) yields "10".
	/// </summary>
	static int Prefab(GameObject bottle) { return int.Parse(bottle.name.Substring(1, bottle.name.IndexOf('(') - 1)); }

	[Fact]
	public void HitCounterShowsTheCountAndRaisesTheLayerFlags()
	{
		Play(() => new GameObject("count").AddComponent<HitBottleCount>());
		PlayerPrefs.SetInt("countBottles", 7);
		foreach (var (hits, second, third) in new[] { (10, true, false), (15, true, false), (20, false, true), (25, false, true), (30, false, false) })
		{
			PlayerPrefs.SetInt("numOfBottles", hits);
			EngineHost.Frame();
			// 10 and 15 hits raise the second-layer flag, 20 and 25 the third, and 30 neither.
			Assert.Equal((second, third), (HitBottleCount.showSecondlayer, HitBottleCount.showThirdlayer));
		}
		// The label shows countBottles, not numOfBottles.
		Assert.Contains(EngineHost.Drawing, d => d.kind == "Label" && d.text == "7");
	}

	[Fact]
	public void LayersSpawnTheirRowOnceTheirFlagIsUp()
	{
		// The counter on the same object keeps the layer flags current as numOfBottles changes.
		Spawner<Layer1>(30).gameObject.AddComponent<HitBottleCount>();
		EngineHost.Run(6.1f);
		Assert.Equal(Enumerable.Range(1, 10), Xs());
		PlayerPrefs.SetInt("numOfBottles", 10);
		EngineHost.Run(5);
		Assert.Equal(Enumerable.Range(1, 20), Xs());
		// The far-bottle pref is set only once the third row spawns.
		Assert.Equal(0, PlayerPrefs.GetInt("farBottle"));
		PlayerPrefs.SetInt("numOfBottles", 20);
		EngineHost.Run(15);
		Assert.Equal(Enumerable.Range(1, 30), Xs());
		Assert.Equal(1, PlayerPrefs.GetInt("farBottle"));
	}

	[Fact]
	public void OneWaveOfTwentyFiveBottles()
	{
		Spawner<GenerateBottles>(25);
		EngineHost.Run(4.9f);
		Assert.Empty(Bottles());
		EngineHost.Run(20);
		// A single wave covers each of the 25 origins once, in order.
		Assert.Equal(Enumerable.Range(1, 25), Xs());
	}

	[Fact]
	public void BottlesFollowTheTwentyFiveStepCycle()
	{
		Spawner<GenerateRandBottles>(25);
		EngineHost.Run(4.9f);
		Assert.Empty(Bottles());
		EngineHost.Run(50.2f);
		// 26 spawns, with the last back at origin 5, show a 25-step cycle starting again.
		Assert.Equal(new[] { 5, 11, 15, 21, 25, 2, 4, 8, 12, 16, 20, 24, 10, 3, 13, 9, 18, 14, 17, 1, 23, 6, 7, 22, 19, 5 }, Xs());
	}

	[Fact]
	public void BottlesFollowTheThirtyStepCycleDrawingFromEachStepsRange()
	{
		Spawner<GenerateRandBot>(30);
		// This spawner sets the far-bottle pref on its first frame.
		Assert.Equal(1, PlayerPrefs.GetInt("level2FarBottle"));
		EngineHost.Run(65.2f);
		Assert.Equal(new[] { 5, 11, 15, 21, 25, 30, 4, 8, 12, 16, 20, 24, 28, 3, 6, 9, 18, 21, 27, 1, 2, 6, 7, 11, 17, 13, 14, 19, 29, 23, 5 }, Xs());
		// One letter per spawn: H is prefab 4 to 10, L is 0 to 3, and A allows any.
		string range = "HHHLLLHHHHHLLHHHHLLAHHHHHHHHLLH";
		for (int i = 0; i < range.Length; i++)
			Assert.InRange(Prefab(Bottles()[i]), range[i] == 'H' ? 4 : 0, range[i] == 'L' ? 3 : 10);
	}

	[Fact]
	public void DrumSpawnerLaunchesPlainAndRedDrumsAtTheirOrigins()
	{
		Play(() =>
		{
			BarrelController drums = new GameObject("drums").AddComponent<BarrelController>();
			drums.origins = new[] { Obj("o", 1), Obj("o", 2) };
			drums.origins2 = new[] { Obj("o", 11), Obj("o", 12) };
			drums.prefabs = Enumerable.Range(0, 4).Select(i => Prefab("p" + i, "Bottle").transform).ToArray();
		});
		EngineHost.Run(4.9f);
		Assert.Empty(Bottles());
		EngineHost.Run(0.2f);
		// The first drum appears between 4.9 and 5.1 seconds.
		Assert.Single(Bottles());
		EngineHost.Run(4);
		Assert.Equal(4, Bottles().Length);
		foreach (GameObject drum in Bottles())
			Assert.Contains((int)drum.transform.position.x, Prefab(drum) < 2 ? new[] { 1, 2 } : new[] { 11, 12 });
		// Half of the four drums come from the plain prefabs p0 and p1.
		Assert.Equal(2, Bottles().Count(g => Prefab(g) < 2));
	}
}
