// Stand-in for the Unity engine (namespace UnityEngine): Unity does not run here and is not rebuilt.
// It holds only the members the game's scripts, the example and the tests call: objects and their
// components in one scene, a transform tree (world = parent's + local, rotations as euler angles), prefs
// in memory and scene loading through builders the host registers (see Host). No physics, no rendering,
// no sound: contacts are sent by the host as messages, and a sound only records that it plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>False for null or a destroyed object, as in Unity.</summary>
		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>Destroys at once: a game object leaves the scene and its parent, with its children.</summary>
		public static void Destroy (Object o)
		{
			GameObject g = o as GameObject;
			if (g == null) {
				Component c = (Component)o;
				c.gameObject.components.Remove (c);
				c.destroyed = true;
				return;
			}
			if (g.transform.parent != null)
				g.transform.parent.children.Remove (g.transform);
			g.MarkDestroyed ();
		}

		public static Object Instantiate (Object original)
		{
			GameObject g = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = g.Copy (null);
			copy.name = g.name + "(Clone)";
			return original is Component ? copy.GetComponent (original.GetType ()) : copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate (original);
			Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		/// <summary>The first component of that type on an active object of the scene.</summary>
		public static T FindObjectOfType<T> () where T : Object
		{
			return Host.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name) : this (name, true)
		{
		}

		/// <summary>A prefab (from Resources) stays out of the scene.</summary>
		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			if (inScene)
				Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		/// <summary>An active object of the scene with that name, else null.</summary>
		public static GameObject Find (string name)
		{
			return Host.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>Calls the named method, private ones too, on each behaviour of this object.</summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ())
				Host.Call (b, methodName, value);
		}

		internal void MarkDestroyed ()
		{
			destroyed = true;
			Host.objects.Remove (this);
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in transform.children)
				child.gameObject.MarkDestroyed ();
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.active = active;
			foreach (Component c in components.Skip (1))
				copy.components.Add (c.CopyTo (copy));
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			copy.transform.localScale = transform.localScale;
			foreach (Transform child in transform.children)
				child.gameObject.Copy (copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Collider collider { get { return GetComponent<Collider> (); } }

		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter> (); } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component CopyTo (GameObject owner)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message)
		{
			// Unity's log, kept apart from what the game shows.
			Console.Error.WriteLine (message);
		}

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.invokes.Add (new Host.Invocation { target = this, method = methodName, due = Host.time + time, rate = repeatRate });
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Host.Resume (new Host.Routine { owner = this, body = routine });
		}

		internal override Component CopyTo (GameObject owner)
		{
			MonoBehaviour b = (MonoBehaviour)base.CopyTo (owner);
			b.started = false;
			return b;
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		Vector3 localEuler;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position, worldEuler = eulerAngles;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = worldPosition;
				eulerAngles = worldEuler;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform FindChild (string name)
		{
			return children.FirstOrDefault (c => c.name == name);
		}

		public Vector3 position {
			get { return parent != null ? parent.position + localPosition : localPosition; }
			set { localPosition = parent != null ? value - parent.position : value; }
		}

		/// <summary>Angles come back in 0 to 360, as Unity gives them.</summary>
		public Vector3 localEulerAngles {
			get { return Wrap (localEuler); }
			set { localEuler = value; }
		}

		public Vector3 eulerAngles {
			get { return parent != null ? Wrap (parent.eulerAngles + localEuler) : Wrap (localEuler); }
			set { localEuler = parent != null ? value - parent.eulerAngles : value; }
		}

		public Quaternion rotation {
			get { return new Quaternion (eulerAngles); }
			set { eulerAngles = value.eulerAngles; }
		}

		public void Rotate (Vector3 eulers)
		{
			localEuler = localEuler + eulers;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			Rotate (new Vector3 (xAngle, yAngle, zAngle));
		}

		static Vector3 Wrap (Vector3 v)
		{
			return new Vector3 ((v.x % 360 + 360) % 360, (v.y % 360 + 360) % 360, (v.z % 360 + 360) % 360);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public bool mute;
		public float pitch = 1;

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public enum CollisionDetectionMode { Discrete, Continuous }

	public enum ForceMode { VelocityChange }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public CollisionDetectionMode collisionDetectionMode;
		public Vector3 velocity;

		/// <summary>VelocityChange: adds the force to the velocity, turned by the body's rotation about y.</summary>
		public void AddRelativeForce (Vector3 force, ForceMode mode)
		{
			double a = transform.eulerAngles.y * Math.PI / 180;
			velocity = velocity + new Vector3 ((float)(force.x * Math.Cos (a) + force.z * Math.Sin (a)), force.y, (float)(force.z * Math.Cos (a) - force.x * Math.Sin (a)));
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class WheelCollider : Collider
	{
		/// <summary>Set by the host, as the wheel's physics would.</summary>
		public float rpm;
	}

	/// <summary>A contact, sent by the host with OnCollisionEnter.</summary>
	public class Collision
	{
		public Collider collider;
		public Rigidbody rigidbody;

		/// <summary>The rigidbody is the one the collider is attached to, on its object or a parent.</summary>
		public Collision (Collider other)
		{
			collider = other;
			for (Transform t = other.transform; t != null && rigidbody == null; t = t.parent)
				rigidbody = t.gameObject.rigidbody;
		}
	}

	public struct Particle
	{
		public float energy;
		public Color color;
		public Vector3 position;
	}

	public class ParticleEmitter : Component
	{
		public Particle[] particles = new Particle[0];

		public int particleCount { get { return particles.Length; } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	/// <summary>A rotation held as its euler angles: nothing here composes rotations.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public Quaternion (Vector3 eulerAngles)
		{
			this.eulerAngles = eulerAngles;
		}

		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color yellow { get { return new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 }; } }
	}

	public enum KeyCode { Escape }

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return Math.Min (Math.Max (value, min), max);
		}

		public static int Clamp (int value, int min, int max)
		{
			return Math.Min (Math.Max (value, min), max);
		}

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Input
	{
		/// <summary>True in the one frame after the host pressed the key.</summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return Host.keysDown.Contains (key);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value)
		{
			prefs [key] = value;
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public static class Resources
	{
		/// <summary>A prefab when a file of that name is in the Resources folder beside the game, else null.</summary>
		public static Object Load (string path)
		{
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources");
			return Directory.Exists (folder) && Directory.GetFiles (folder, path + ".*").Length > 0 ? new GameObject (path, false) : null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The loaded scene's index in the order the host registered the scenes.</summary>
		public static int loadedLevel { get { return Host.sceneOrder.IndexOf (loadedLevelName); } }

		public static void LoadLevel (string name)
		{
			Host.Load (name);
		}

		public static void LoadLevel (int index)
		{
			Host.Load (Host.sceneOrder [index]);
		}

		/// <summary>Opens nothing: the host reads what was asked in Host.openedURL.</summary>
		public static void OpenURL (string url)
		{
			Host.openedURL = url;
		}

		public static void Quit ()
		{
			Host.quitRequested = true;
		}
	}
}
