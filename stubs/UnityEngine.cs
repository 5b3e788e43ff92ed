// A plain stand-in for the Unity engine: only the members that the game's scripts and play/ call.
// Engine.cs beside it runs the frames; what would be seen or heard is printed as one line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public static void Destroy (Object obj)
		{
			if (obj != null)
				Engine.Destroy (obj);
		}

		// The object and its children outlive level loads.
		public static void DontDestroyOnLoad (Object obj)
		{
			((GameObject)obj).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		/// <summary>
		/// Any string can be set as a tag in this stub; Unity throws when the tag is not defined in
		/// the project.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal bool kept;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		/// <summary>
		/// Unity calls Awake and OnEnable on a new script during AddComponent; this stub never
		/// calls Awake, and it never calls OnEnable, even when enabled is set back to true.
		/// </summary>
		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// Calls the method of that name on every component that has one, private or inherited.
		public void SendMessage (string methodName, object value = null)
		{
			// Nothing happens when no component has the method; Unity's SendMessage logs an error
			// by default in that case.
			foreach (Component component in components.ToArray ())
				Engine.Call (component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public string name { get { return gameObject.name; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (on && !value)
					Engine.Call (this, "OnDisable", null);
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}
	}

	// No parent rotation or scale: the position is the parent's position plus localPosition.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// A new parent keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = world;
			}
		}

		public void Rotate (Vector3 angles)
		{
			localRotation.eulerAngles += angles;
		}

		public void Translate (Vector3 translation)
		{
			localPosition += translation;
		}
	}

	public class Collider : Behaviour
	{
	}

	// A 1 by 1 box at the object's position, scaled by localScale, in x and y.
	public class BoxCollider : Collider
	{
		internal bool Touches (Vector3 point, Vector3 size)
		{
			Vector3 centre = transform.position, scale = transform.localScale;
			return Math.Abs (point.x - centre.x) * 2 < Math.Abs (scale.x) + Math.Abs (size.x)
				&& Math.Abs (point.y - centre.y) * 2 < Math.Abs (scale.y) + Math.Abs (size.y);
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		/// <summary>
		/// Each Renderer gets a Material of its own here, whereas Unity's sharedMaterial is the
		/// asset that every renderer using it shares.
		/// </summary>
		public Material sharedMaterial = new Material ();
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Vector2 GetTextureOffset (string name)
		{
			return offsets.GetValueOrDefault (name);
		}

		public void SetTextureOffset (string name, Vector2 offset)
		{
			offsets[name] = offset;
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// A plain field that stays true until Stop; Unity's isPlaying is read-only and turns false
		/// when the clip ends.
		/// </summary>
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
			Debug.Log ("sound " + name + " plays");
		}

		public void Stop ()
		{
			isPlaying = false;
			Debug.Log ("sound " + name + " stops");
		}
	}

	public class ParticleSystem : Component
	{
		public void Play ()
		{
			Debug.Log ("particles " + name + " play");
		}

		public void Stop ()
		{
			Debug.Log ("particles " + name + " stop");
		}
	}

	// Screen points are world points here.
	public class Camera
	{
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey (KeyCode key)
		{
			return Engine.keys.Contains (key);
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static bool fullScreen = true;
		public static ScreenOrientation orientation;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel (int index)
		{
			Engine.nextLevel = index;
		}

		public static void Quit ()
		{
			Debug.Log ("the game quits");
			Engine.quit = true;
		}

		public static void OpenURL (string url)
		{
			// Only prints the URL; Unity opens it.
			Debug.Log ("opens " + url);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// The upper bound is left out.
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Mathf
	{
		public static float Repeat (float t, float length)
		{
			return t - (float)Math.Floor (t / length) * length;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Always 0.02 s; Unity's deltaTime is the measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return Engine.frameTime; } }
		public static float time { get { return Engine.frames * Engine.frameTime; } }
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height)
		{
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type)
		{
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x:0.##}, {y:0.##}, {z:0.##})");
		}
	}

	// Kept as the angles it was made of.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
