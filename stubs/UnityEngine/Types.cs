// Stand-in for the Unity engine (not the engine): its value types, statics and plain components,
// only the members the game's scripts use. There is no physics, rendering or sound.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public enum KeyCode { None, Escape, D }

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool GetKeyDown (KeyCode key)
		{
			return Host.key == key;
		}

		public static bool GetMouseButtonDown (int button)
		{
			// Only button 0 can be down in this stub; Unity also reports the right and middle
			// buttons.
			return button == 0 && Host.pointed != null;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> ();

		public static int GetInt (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame; an index the build lacks changes nothing.</summary>
		public static void LoadLevel (int index)
		{
			if (Host.Scenes.ContainsKey (index))
				Host.pendingLevel = index;
			else
				Debug.LogError ("Level " + index + " couldn't be loaded because it is not in the build");
		}

		public static void Quit ()
		{
			Host.Quit = true;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Open URL " + url);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static void InitState (int seed)
		{
			generator = new System.Random (seed);
		}

		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Resources
	{
		/// <summary>A sprite named after Resources/&lt;path&gt;.png beside the program, else null.</summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			// Only sprites load here, and only when the file exists; Unity loads any asset type
			// from a Resources folder.
			if (systemTypeInstance != typeof(Sprite) || !File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Sprite { name = Path.GetFileName (path) };
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>Hits the collider that the host put under the pointer; there is no geometry.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { collider = Host.pointed };
			return Host.pointed != null && Host.pointed.enabled && Host.pointed.gameObject.activeInHierarchy;
		}
	}

	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay (Vector3 position)
		{
			// The position is ignored, because Physics.Raycast here uses the host's pointer
			// instead.
			return new Ray ();
		}
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The clip last played.</summary>
		public AudioClip clip;

		public void PlayOneShot (AudioClip clip)
		{
			// This stub overwrites the clip field, while Unity's PlayOneShot leaves
			// AudioSource.clip unchanged.
			this.clip = clip;
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play (string animation)
		{
			playing = animation;
			// Play always succeeds, and IsPlaying stays true for that name until the next Play; in
			// Unity it turns false once the clip ends.
			return true;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class MeshRenderer : Behaviour
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.UI
{
	using System;

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		float fill = 1f;
		public Sprite sprite;

		public float fillAmount { get { return fill; } set { fill = Math.Max (0f, Math.Min (1f, value)); } }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SocialPlatforms
{
}
