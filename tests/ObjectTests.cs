/*
 * Builds single objects such as barrels, a launcher, a drum, a bottle, a bullet, a health bar, the
 * third-person controller and the enemies, then checks their motion, spawns and drawing frame by
 * frame. Hit makes a collision with a fresh collider-carrying object of a given tag. Roll and Walk
 * reset the engine themselves because each case calls them several times.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectTests : EngineTest
{
	static Collision Hit(string tag)
	{
		// The other object needs a collider, since that is what the Collision carries.
		return new Collision(Obj("other", tag: tag).AddComponent<Collider>());
	}

	static void Roll<T>(string target, float speed) where T : MonoBehaviour, new()
	{
		// Roll runs twice in one case, so the engine is reset before each run.
		EngineHost.Reset();
		GameObject barrel = null, goal = null;
		Play(() =>
		{
			goal = Obj(target, 0, 0, 100);
			goal.AddComponent<Collider>();
			barrel = Obj("barrel");
			barrel.AddComponent<T>();
		});
		// The barrel's up axis lies close to the horizontal, so it is lying on its side.
		Assert.InRange((barrel.transform.rotation * Vector3.up).y, -0.1f, 0.1f);
		EngineHost.Run(1);
		// After a second the barrel has gone about 1.02 times its speed along z, towards the goal.
		Near(speed * 1.02f, barrel.transform.position.z);
		barrel.SendMessage("OnTriggerEnter", Obj("wall").AddComponent<Collider>());
		EngineHost.Frame();
		// A trigger from anything but its target leaves the barrel in place.
		Assert.True(barrel != null);
		barrel.SendMessage("OnTriggerEnter", goal.collider);
		EngineHost.Frame();
		// A destroyed object compares equal to null, so this shows the barrel is gone.
		Assert.True(barrel == null);
	}

	[Fact]
	public void BarrelsRollOnTheirSideToTheirTargetAndGoThere()
	{
		Roll<barrelMovement>("target1", 7);
		Roll<RedBarrelMovement>("Target2", 10);
	}

	[Fact]
	public void LauncherFiresForwardEveryFiveSecondsIgnoringItsOwnCollider()
	{
		GameObject launcher = null;
		Play(() =>
		{
			GameObject tower = Obj("tower");
			tower.AddComponent<Collider>();
			launcher = Obj("launcher", 0, 5, 0);
			launcher.transform.parent = tower.transform;
			// Both projectile prefabs are tagged Drum, so spawned shots can be found by tag.
			launcher.AddComponent<Bottleorigin1>().projectile = new[] { Prefab("p0", "Drum"), Prefab("p1", "Drum") };
			foreach (GameObject p in launcher.GetComponent<Bottleorigin1>().projectile)
				p.AddComponent<Rigidbody>();
		});
		EngineHost.Run(4.9f);
		// Nothing fires before five seconds.
		Assert.Empty(GameObject.FindGameObjectsWithTag("Drum"));
		EngineHost.Run(0.2f);
		GameObject shot = GameObject.FindGameObjectsWithTag("Drum").Single();
		Vector3 forward = launcher.transform.forward;
		Near(0.64f, forward.y, 0.01f);
		// The shot flies along the launcher's forward direction at 18 units per second.
		Near(0, (shot.rigidbody.velocity - forward * 18).magnitude, 0.001f);
		// A zero cross product puts the shot on the launcher's forward line.
		Near(0, Vector3.Cross(shot.transform.position - launcher.transform.position, forward).magnitude, 0.001f);
		// The shot ignores collisions with the parent tower's collider.
		Assert.Contains("ignored collision: " + shot.name + " / tower", EngineHost.Events);
		EngineHost.Run(5);
		// One more five-second interval brings the count of shots to 2.
		Assert.Equal(2, launcher.GetComponent<Bottleorigin1>().count);
	}

	[Fact]
	public void DrumExplodesOnlyWhenABulletHitsIt()
	{
		GameObject drum = null;
		Play(() =>
		{
			drum = Obj("drum", 3);
			drum.AddComponent<drumsExplosion>().explosionParticles = Prefab("explosion", "Fx");
		});
		// An Enemy hit leaves the drum intact; only a Bullet makes the explosion.
		drum.SendMessage("OnCollisionEnter", Hit("Enemy"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Fx"));
		drum.SendMessage("OnCollisionEnter", Hit("Bullet"));
		// The explosion appears at the drum's position, x = 3.
		Near(3, GameObject.FindGameObjectsWithTag("Fx").Single().transform.position.x);
	}

	[Fact]
	public void BottlePlaysItsHitSoundOnceForABullet()
	{
		GameObject bottle = null;
		Play(() =>
		{
			bottle = Obj("bottle");
			bottle.AddComponent<AudioSource>();
			bottle.AddComponent<bottlehitSound>().hitSound = new AudioClip { name = "glass" };
		});
		bottle.SendMessage("OnCollisionEnter", Hit("Untagged"));
		bottle.SendMessage("OnCollisionEnter", Hit("Bullet"));
		// The untagged hit plays nothing, so the sound plays once.
		Assert.Single(EngineHost.Events, "played: glass");
	}

	[Fact]
	public void BulletIsGoneNineSecondsAfterItSpawns()
	{
		Play(() => Obj("bullet").AddComponent<BulletHiter>());
		EngineHost.Run(8.9f);
		Assert.True(GameObject.Find("bullet") != null);
		EngineHost.Run(0.2f);
		Assert.True(GameObject.Find("bullet") == null);
	}

	[Fact]
	public void HealthBarShrinksWithDamageTurnsLowAboveSeventyAndStopsAtZero()
	{
		GameObject player = null;
		Play(() => player = Obj("player"));
		player.AddComponent<PlayerBulletHit>();
		// Damage adds up: the totals are 70, then 25000, then 55000, and past the full bar the
		// width stops at 0.
		foreach (var (damage, width, style) in new[] { (70f, 511.28f, "health_color"), (24930f, 256f, "health_low"), (30000f, 0f, "health_low") })
		{
			player.SendMessage("SubtractHealth", damage);
			EngineHost.Frame();
			// The bar is the last thing drawn in the frame.
			Drawn bar = EngineHost.Drawing.Last();
			Assert.Equal(style, bar.image);
			Near(width, bar.rect.width, 0.01f);
		}
	}

	[Fact]
	public void ThirdPersonWalksToPointOneAndTheArrowsShowItAndPickThePoint()
	{
		GameObject third = null, player = null;
		Play(() =>
		{
			playerMovement move = Obj("controller").AddComponent<playerMovement>();
			move.thirdPerson = third = Obj("thirdPerson");
			third.SetActive(false);
			move.Player = player = Obj("Player");
			move.point1 = Obj("point1", 0, 0, 100).transform;
			move.point2 = Obj("point2", 100, 0, 0).transform;
		});
		// On the first frame the third-person object has moved 0.36 towards point1 while still
		// inactive.
		Near(0.36f, third.transform.position.z, 0.001f);
		EngineHost.Press(KeyCode.LeftArrow);
		EngineHost.Frame();
		// The left arrow switches from Player to the third-person view and keeps moving it towards
		// point1.
		Assert.True(third.activeSelf && !player.activeSelf);
		Near(0.72f, third.transform.position.z, 0.001f);
		EngineHost.Release(KeyCode.LeftArrow);
		EngineHost.Press(KeyCode.RightArrow);
		EngineHost.Frame();
		// The right arrow turns it towards point2 on +x, keeping the z it had reached.
		Near(0.36f, third.transform.position.x, 0.01f);
		Near(0.72f, third.transform.position.z, 0.01f);
	}

	static void Walk<T>(string post, string finish) where T : MonoBehaviour, new()
	{
		EngineHost.Reset();
		GameObject body = null;
		Animation anim = null;
		Play(() =>
		{
			// Player2 is the one the enemy turns to face at its finish.
			Obj("Player2", 10, 0, 0);
			Obj(post, 0, 0, 20);
			body = Obj("enemy");
			body.AddComponent<Rigidbody>();
			GameObject model = Obj("model");
			model.transform.parent = body.transform;
			anim = model.AddComponent<Animation>();
			AnimationClip walk = new AnimationClip { name = "Walk" }, fire = new AnimationClip { name = "Fire_squat" };
			anim.AddClip(walk, walk.name);
			anim.AddClip(fire, fire.name);
			T enemy = body.AddComponent<T>();
			// The fields are set by name through reflection, since the three enemy types share no
			// base type here.
			Set(enemy, "model", model.transform);
			Set(enemy, "moveAnim", walk);
			Set(enemy, "attackAnim", fire);
			if (enemy is Enemy2AI flamer)
			{
				flamer.flame = Prefab("flame", "Fx");
				flamer.posGo = model.transform;
			}
		});
		EngineHost.Run(1);
		// After a second the enemy has walked 4.08 towards its post at z = 20.
		Near(4.08f, body.transform.position.z, 0.01f);
		Assert.True(anim.IsPlaying("Walk"));
		// A collision with the finish tag stops the walk and starts the attack animation.
		body.SendMessage("OnCollisionEnter", Hit(finish));
		Assert.True(anim.IsPlaying("Fire_squat"));
		Vector3 stop = body.transform.position;
		// Counts flame effects each frame for 50 frames to see how many exist at once.
		int[] flames = Enumerable.Range(0, 50).Select(i => { EngineHost.Frame(); return GameObject.FindGameObjectsWithTag("Fx").Length; }).ToArray();
		Assert.Equal(stop.z, body.transform.position.z);
		// The enemy faces Player2 from where it stopped.
		Near(0, (body.transform.forward - (new Vector3(10, 0, 0) - stop).normalized).magnitude, 0.001f);
		// At most one flame exists at any time, and only Enemy2AI makes one.
		Assert.InRange(flames.Max(), typeof(T) == typeof(Enemy2AI) ? 1 : 0, 1);
	}

	[Fact]
	public void EnemiesWalkToTheirPostAndAttackFacingThePlayerAtTheirFinish()
	{
		Walk<Enemy2AI>("Enemy1", "Finish");
		Walk<Enemy4AI>("Enemy4", "Finish4");
		Walk<Enemy5AI>("Enemy5", "Finish5");
	}
}
