// Stand-in for the Unity engine (not the engine): the player loop. The members marked public are
// the stand-in's own, for the host program (example/) and the tests: they build scenes, run frames
// and send the input that a player would give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		class Timer
		{
			public Object owner;
			public double at;
			public int frame;
			public Action run;
		}

		/// <summary>The build: each scene index with the code that creates its objects.</summary>
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action> ();
		public const float FrameSeconds = 0.02f;
		public static bool Quit;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static int pendingLevel = -1;
		internal static KeyCode key;
		internal static Collider pointed;
		static readonly List<Timer> timers = new List<Timer> ();
		static readonly List<KeyValuePair<GameObject, Collider>> triggers = new List<KeyValuePair<GameObject, Collider>> ();
		static bool building;
		static double clock;
		static int frameCount;

		public static IEnumerable<GameObject> Objects { get { return objects; } }
		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values; } }

		/// <summary>Replaces the scene with scene n: its objects all exist before the first Awake.</summary>
		public static void Load (int n)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			timers.Clear ();
			triggers.Clear ();
			Application.loadedLevel = n;
			building = true;
			Scenes [n] ();
			building = false;
			Awaken ();
		}

		/// <summary>
		/// One frame: Start, the player's input, trigger stays, Update, coroutines and timers, then a
		/// pending load. The key and the pointer given hold for this frame only.
		/// </summary>
		public static void Frame (Action input = null)
		{
			Time.deltaTime = FrameSeconds * Time.timeScale;
			clock += Time.deltaTime;
			frameCount++;
			foreach (MonoBehaviour script in Scripts ())
				if (!script.started && script.enabled && script.gameObject.activeInHierarchy) {
					script.started = true;
					script.Send ("Start");
				}
			if (input != null)
				input ();
			foreach (KeyValuePair<GameObject, Collider> trigger in triggers.ToList ())
				if (trigger.Key.activeInHierarchy && trigger.Value.gameObject.activeInHierarchy)
					trigger.Key.SendMessage ("OnTriggerStay", trigger.Value);
			foreach (MonoBehaviour script in Scripts ())
				if (script.started && script.enabled && script.gameObject.activeInHierarchy)
					script.Send ("Update");
			foreach (Timer timer in timers.ToList ())
				if (timer.frame < frameCount && clock + 1e-6 >= timer.at && timers.Remove (timer))
					timer.run ();
			if (pendingLevel >= 0) {
				int n = pendingLevel;
				pendingLevel = -1;
				Load (n);
			}
			key = KeyCode.None;
			pointed = null;
		}

		public static void Wait (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / FrameSeconds); i++)
				Frame ();
		}

		public static void Press (KeyCode code)
		{
			key = code;
		}

		/// <summary>The mouse goes down with this object's collider under it.</summary>
		public static void Tap (GameObject target)
		{
			pointed = target.GetComponent<Collider> ();
		}

		/// <summary>obj enters the trigger other, and stays in it until Exit.</summary>
		public static void Enter (GameObject obj, GameObject other)
		{
			Collider collider = other.GetComponent<Collider> ();
			triggers.Add (new KeyValuePair<GameObject, Collider> (obj, collider));
			obj.SendMessage ("OnTriggerEnter", collider);
		}

		public static void Exit (GameObject obj, GameObject other)
		{
			Collider collider = other.GetComponent<Collider> ();
			triggers.RemoveAll (t => t.Key == obj && t.Value == collider);
			obj.SendMessage ("OnTriggerExit", collider);
		}

		public static void Hit (GameObject obj, GameObject other)
		{
			obj.SendMessage ("OnCollisionEnter", new Collision { collider = other.GetComponent<Collider> () });
		}

		static List<MonoBehaviour> Scripts ()
		{
			return objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
		}

		/// <summary>Awake for each script on an active object that has not had it, disabled ones too.</summary>
		internal static void Awaken ()
		{
			if (building)
				return;
			foreach (MonoBehaviour script in Scripts ())
				if (!script.awoken && script.gameObject.activeInHierarchy) {
					script.awoken = true;
					script.Send ("Awake");
				}
		}

		/// <summary>Runs the action after so many seconds of scaled time, while its owner lives.</summary>
		internal static void After (Object owner, float seconds, Action run)
		{
			timers.Add (new Timer { owner = owner, at = clock + seconds, frame = frameCount, run = () => {
					GameObject o = owner is Component ? ((Component)owner).gameObject : owner as GameObject;
					if (o == null || !o.destroyed)
						run ();
				} });
		}

		/// <summary>Runs a coroutine to its next yield, and on after what it waits for.</summary>
		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			try {
				if (!routine.MoveNext ())
					return;
			} catch (Exception e) {
				Debug.LogError (e);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			After (owner, wait == null ? 0f : wait.seconds, () => Step (owner, routine));
		}

		internal static void Remove (GameObject obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			objects.Remove (obj);
			for (int i = 0; i < obj.transform.childCount; i++)
				Remove (obj.transform.GetChild (i).gameObject);
		}
	}
}
