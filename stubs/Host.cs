// Stand-in for the part of Unity that runs the game (namespace UnityEngine): the scene's objects, the
// frame loop, pending Invoke calls and coroutines, scene builders and key presses. The example and the
// tests drive it; Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
		}

		// Frame lengths in float add up to a little less than the waits asked for.
		const double Tolerance = 1e-4;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Invocation> invokes = new List<Invocation> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static List<string> sceneOrder = new List<string> ();
		static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		/// <summary>Scaled time since the start.</summary>
		internal static double time;

		/// <summary>The last page Application.OpenURL asked for.</summary>
		public static string openedURL;
		public static bool quitRequested;

		/// <summary>A fresh start: no scene, objects, prefs, pending calls or builders; time at 0 and running.</summary>
		public static void Reset ()
		{
			EndScene ();
			sceneOrder.Clear ();
			builders.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1;
			time = 0;
			pressed.Clear ();
			keysDown.Clear ();
			openedURL = null;
			quitRequested = false;
			Application.loadedLevelName = null;
		}

		/// <summary>Scenes get their index in the order they are registered.</summary>
		public static void Register (string scene, Action build)
		{
			sceneOrder.Add (scene);
			builders [scene] = build;
		}

		/// <summary>Ends the current scene, then builds the named one when a builder is registered.</summary>
		internal static void Load (string scene)
		{
			EndScene ();
			Application.loadedLevelName = scene;
			Action build;
			if (builders.TryGetValue (scene, out build))
				build ();
		}

		static void EndScene ()
		{
			foreach (GameObject o in objects.ToArray ())
				o.MarkDestroyed ();
			invokes.Clear ();
			routines.Clear ();
		}

		/// <summary>The key reads as down in the next frame only.</summary>
		public static void Press (KeyCode key)
		{
			pressed.Add (key);
		}

		/// <summary>One frame of that many seconds: Start, Update, LateUpdate, then due Invoke calls and coroutines.</summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			keysDown = pressed;
			pressed = new HashSet<KeyCode> ();
			MonoBehaviour[] behaviours = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
			foreach (MonoBehaviour b in behaviours.Where (b => !b.started && Live (b))) {
				b.started = true;
				Call (b, "Start", null);
			}
			foreach (MonoBehaviour b in behaviours)
				if (b.started && Live (b))
					Call (b, "Update", null);
			foreach (MonoBehaviour b in behaviours)
				if (b.started && Live (b))
					Call (b, "LateUpdate", null);
			// Invoke calls still fire while their object is inactive, as in Unity.
			foreach (Invocation call in invokes.ToArray ())
				for (; call.due <= time + Tolerance && !call.target.destroyed && invokes.Contains (call); call.due += call.rate) {
					if (call.rate <= 0)
						invokes.Remove (call);
					Call (call.target, call.method, null);
				}
			foreach (Routine r in routines.ToArray ())
				if (r.due <= time + Tolerance && !r.owner.destroyed && routines.Remove (r))
					Resume (r);
		}

		/// <summary>Frames of 0.02 s for that many seconds.</summary>
		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / 0.02f); i++)
				Frame (0.02f);
		}

		static bool Live (MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		/// <summary>Runs the coroutine to its next yield, and waits out a WaitForSeconds on scaled time.</summary>
		internal static void Resume (Routine r)
		{
			if (!r.body.MoveNext ())
				return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = time + (wait != null ? wait.seconds : 0);
			routines.Add (r);
		}

		/// <summary>Calls a method by name, private ones too, with the argument when it takes one.</summary>
		internal static void Call (MonoBehaviour b, string method, object argument)
		{
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { argument }, null);
		}
	}
}
