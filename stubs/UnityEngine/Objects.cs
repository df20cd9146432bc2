// Stand-in for the Unity engine (not the engine): its object model, only as far as the game's
// scripts use it. Messages go by name through reflection, as Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy (Object obj, float t = 0f)
		{
			// Only a GameObject is removed in this stub; destroying a component does nothing,
			// unlike Unity, which removes that component.
			Host.After (obj, t, () => Host.Remove (obj as GameObject));
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public void SetActive (bool value)
		{
			active = value;
			Host.Awaken ();
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : class
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			Host.Awaken ();
			return component;
		}

		public void SendMessage (string methodName, object value = null)
		{
			// A message with no receiver is silently ignored here, whereas Unity's default options
			// log an error.
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ())
				script.Send (methodName, value);
		}

		public static GameObject Find (string name)
		{
			return Host.objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindWithTag (string tag)
		{
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Host.objects.Where (o => o.activeInHierarchy && o.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub, so enabling or disabling sends no OnEnable or OnDisable,
		/// unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine)
		{
			Host.Step (this, routine);
		}

		public void StartCoroutine (string methodName, object value = null)
		{
			IEnumerator routine = Call (methodName, value) as IEnumerator;
			if (routine != null)
				Host.Step (this, routine);
		}

		public void Invoke (string methodName, float time)
		{
			Host.After (this, time, () => Call (methodName));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Action repeat = null;
			repeat = () => {
				Call (methodName);
				Host.After (this, repeatRate, repeat);
			};
			Host.After (this, time, repeat);
		}

		MethodInfo Method (string methodName)
		{
			return GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		/// <summary>A method named by Invoke or StartCoroutine must exist.</summary>
		object Call (string methodName, object value = null)
		{
			if (Method (methodName) == null)
				Debug.LogError ("Trying to call method " + GetType ().Name + "." + methodName + " which does not exist");
			return Send (methodName, value);
		}

		/// <summary>Calls the named method, public or private, if there is one, as Unity's messages do.</summary>
		internal object Send (string methodName, params object[] args)
		{
			MethodInfo method = Method (methodName);
			if (method == null)
				return null;
			try {
				return method.Invoke (this, args.Take (method.GetParameters ().Length).ToArray ());
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
				return null;
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void LookAt (Transform target)
		{
			float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
			rotation = Quaternion.Euler (-(float)(Math.Atan2 (y, Math.Sqrt (x * x + z * z)) * 180 / Math.PI), (float)(Math.Atan2 (x, z) * 180 / Math.PI), 0);
		}
	}
}
