// Stand-in for the Unity engine's physics and media components (Rigidbody, Collider, Collision,
// Physics, AudioSource, Animation). There is no geometry: the host delivers collisions and
// triggers with SendMessage, a rigidbody moves by its velocity each fixed step, and sounds are
// recorded, not played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, centerOfMass, inertiaTensor;
		public Quaternion inertiaTensorRotation = Quaternion.identity;
		public float mass = 1, drag;
		// Kept for the scripts; with no ground to stand on, the stand-in applies no gravity.
		public bool useGravity = true;
		Vector3 force;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void AddRelativeForce(float x, float y, float z) { force = force + transform.rotation * new Vector3(x, y, z); }
		public void MovePosition(Vector3 position) { this.position = position; }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

		internal void Step(float dt)
		{
			velocity = (velocity + force / mass * dt) * Mathf.Clamp(1 - drag * dt, 0, 1);
			force = Vector3.zero;
			position = position + velocity * dt;
		}
	}

	public class Collider : Component { }

	public struct ContactPoint
	{
		public Collider thisCollider;

		public ContactPoint(Collider thisCollider) { this.thisCollider = thisCollider; }
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;

		public Collision(Collider collider, params ContactPoint[] contacts) { this.collider = collider; this.contacts = contacts; }

		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			// Nothing is ever hit in this stub, so Raycast gives false with an empty hit, unlike
			// Unity, which tests the ray against colliders.
			hitInfo = new RaycastHit();
			return false;
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			EngineHost.Events.Add("ignored collision: " + collider1.name + " / " + collider2.name);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { EngineHost.Events.Add("played: " + clip.name); }
	}

	public class AnimationClip : Object { }

	public enum WrapMode { Loop }

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; } }

		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState(); }

		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation))
				return false;
			playing = animation;
			return true;
		}

		/// <summary>
		/// Play never ends here, so the last clip played counts as playing from then on; in Unity a
		/// clip that does not loop stops at its end.
		/// </summary>
		public bool IsPlaying(string name) { return playing == name; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
