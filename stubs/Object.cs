// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform): not the engine, only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		internal bool destroyed;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.activeSelf = source.activeSelf;
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			// Only this object's own components are copied, each by a shallow MemberwiseClone, so
			// child objects are left out and reference fields such as a GUIStyle stay shared with
			// the source, whereas Unity clones the whole hierarchy and its serialized data.
			foreach (Component c in source.components.Skip(1))
				copy.components.Add(c.CopyTo(copy));
			foreach (MonoBehaviour b in copy.components.OfType<MonoBehaviour>().ToList())
				if (copy.activeInHierarchy)
					b.Wake();
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		// Destroyed at the end of the frame, or once t seconds of game time have passed.
		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				EngineHost.destroyAt.Add((obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			EngineHost.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Like the engine's serializer, gives serializable class fields (GUIStyle) an instance.
		public T AddComponent<T>() where T : Component, new()
		{
			// The new script's Awake waits for the next EngineHost.Frame here, while Unity calls
			// it inside AddComponent when the object is active.
			T c = new T { gameObject = this };
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType.IsDefined(typeof(SerializableAttribute), false) && f.GetValue(c) == null && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
			components.Add(c);
			return c;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		// Calls the method of that name on every script of this object, as the engine's
		// SendMessage does; the host delivers collisions, triggers and hits this way.
		public void SendMessage(string methodName, object value = null)
		{
			// A method that no script has is skipped silently here; Unity's SendMessage, with its
			// default options, logs an error when nothing receives it.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}

		public static GameObject Find(string name)
		{
			return EngineHost.Live().FirstOrDefault(g => g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array here, where Unity throws.
			return EngineHost.Live().Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		internal virtual Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			EngineHost.coroutines.Add(c);
			c.Step();
			return c;
		}

		internal void Wake()
		{
			awoken = true;
			Call("Awake");
		}

		// Finds a message by name, public or private, as the engine does; a script that throws
		// has its exception logged and the frame goes on.
		internal void Call(string methodName, object value = null)
		{
			if (destroyed)
				return;
			MethodInfo m;
			if (!methods.TryGetValue((GetType(), methodName), out m))
				methods[(GetType(), methodName)] = m = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null)
				return;
			try
			{
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception: " + e.InnerException);
			}
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour b = (MonoBehaviour)base.CopyTo(owner);
			b.awoken = b.started = false;
			return b;
		}
	}

	// Position and rotation are kept relative to the parent; there is no scale.
	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			if ((worldPosition - position).magnitude > 0)
				rotation = Quaternion.LookRotation(worldPosition - position);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p) { return Quaternion.Inverse(rotation) * (p - position); }
	}
}
