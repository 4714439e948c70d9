// Stand-in for the Unity engine, not rebuilt: what the scripts and example/ call. What a player
// would see or hear is written to standard output, a line each.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// The host removes them at the end of the first frame at or after that time.
		public static List<(GameObject obj, float at)> destroys = new();

		/// <summary>
		/// Only a GameObject can be destroyed here; Unity's Destroy also takes components and
		/// assets.
		/// </summary>
		public static void Destroy(GameObject obj, float t = 0) => destroys.Add((obj, Time.time + t));

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject g = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = (GameObject)g.MemberwiseClone();
			clone.name += "(Clone)";
			clone.components = g.components.ConvertAll(c => (Component)c.MemberwiseClone());
			foreach (Component c in clone.components)
			{
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				{
					// What points at the original or its components points at the clone's.
					object v = f.GetValue(c);
					int i = g.components.IndexOf(v as Component);
					f.SetValue(c, v == g ? clone : i < 0 ? v : clone.components[i]);
				}
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			GameObject.scene.Add(clone);
			Console.WriteLine("Instantiate " + clone.name);
			return clone;
		}
	}

	public class GameObject : Object
	{
		// The live objects.
		public static List<GameObject> scene = new();

		public List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => GetComponent<Transform>();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public new string name => gameObject.name;
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Animation animation => gameObject.GetComponent<Animation>();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Quaternion { }

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color red = new Color { r = 1, a = 1 }, white = new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public class Material
	{
		public Color color
		{
			// The colour is printed and not kept, and there is no getter; Unity's Material.color
			// can be read back.
			set => Console.WriteLine($"color {value.r} {value.g} {value.b} {value.a}");
		}
	}

	public class Renderer : Component
	{
		public Material material = new();
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public float volume;

		public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
	}

	public class Animation : Component
	{
		private string playing;

		public void Play(string animation)
		{
			if (animation != playing)
			{
				Console.WriteLine("Play " + (playing = animation));
			}
		}
	}

	public class NavMeshAgent : Component
	{
		private Vector3 d;

		public Vector3 destination
		{
			get => d;
			set
			{
				// Setting a destination only prints it when it changes and moves nothing; a Unity
				// agent starts pathing toward it.
				if (!value.Equals(d))
				{
					Console.WriteLine($"destination {value.x} {value.y} {value.z}");
				}
				d = value;
			}
		}
	}

	public class AsyncOperation { }

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Application
	{
		// Scenes are not loaded.
		public static void LoadLevel(object level) => Console.WriteLine("LoadLevel " + level);

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		/// <summary>
		/// Quit only prints; Unity's Quit closes the player.
		/// </summary>
		public static void Quit() => Console.WriteLine("Quit");
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static List<KeyCode> held = new(), before = new();

		public static bool GetKey(KeyCode key) => held.Contains(key);

		public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
	}

	public static class Time
	{
		/// <summary>
		/// A writable field advanced by the host; Unity's Time.time is read-only.
		/// </summary>
		public static float time;
	}

	public struct Rect
	{
		/// <summary>
		/// The arguments are dropped, unlike Unity's Rect, which stores them.
		/// </summary>
		public Rect(float x, float y, float width, float height) { }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public bool wordWrap;
		public GUIStyleState normal = new();
	}

	public class GUISkin
	{
		public GUIStyle box = new();
	}

	public static class GUI
	{
		public static GUISkin skin = new();

		/// <summary>
		/// The position is ignored and only the text is printed.
		/// </summary>
		public static void Box(Rect position, string text) => Console.WriteLine("Box " + text);
	}
}
