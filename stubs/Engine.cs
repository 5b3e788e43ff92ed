// The frame loop of the Unity stand-in, run as the engine runs it with a fixed frame of 0.02 s, and the host
// surface that play/ and the tests drive: level builders, the pointer, keys and frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static bool quit;
		internal static int frames, nextLevel = -1;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();
		static GameObject pressed;
		static bool pointerDown, pressing, releasing;

		public static void AddLevel (int index, Action builder)
		{
			levels[index] = builder;
		}

		// Starts afresh with the level's objects, as the game starts.
		public static void Begin (int index)
		{
			objects.Clear ();
			invokes.Clear ();
			keys.Clear ();
			touching.Clear ();
			frames = 0;
			quit = false;
			pressed = null;
			pointerDown = pressing = releasing = false;
			nextLevel = index;
			Load ();
		}

		public static void Press (Vector3 point)
		{
			Input.mousePosition = point;
			pointerDown = pressing = true;
		}

		public static void Move (Vector3 point)
		{
			Input.mousePosition = point;
		}

		public static void Release ()
		{
			pointerDown = false;
			releasing = true;
		}

		// Held for the next frame.
		public static void Hold (KeyCode key)
		{
			keys.Add (key);
		}

		public static void Frame ()
		{
			frames++;
			StartScripts ();
			Triggers ();
			Mouse ();
			StartScripts ();
			foreach (MonoBehaviour script in Scripts ())
				if (script.started && script.enabled)
					Call (script, "Update", null);
			foreach (var invoke in invokes.Where (i => i.time <= Time.time).ToList ()) {
				invokes.Remove (invoke);
				Call (invoke.behaviour, invoke.method, null);
			}
			keys.Clear ();
			if (nextLevel >= 0)
				Load ();
		}

		static MonoBehaviour[] Scripts ()
		{
			return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		static void StartScripts ()
		{
			foreach (MonoBehaviour script in Scripts ())
				if (!script.started && script.enabled && !script.destroyed) {
					script.started = true;
					Call (script, "Start", null);
				}
		}

		// Enter when two enabled boxes start to overlap, Stay while they do, Exit when they part; a child's box
		// belongs with its parent's.
		static void Triggers ()
		{
			// Any two enabled boxes trigger here; Unity sends trigger messages only when one
			// collider is a trigger and one of the pair has a Rigidbody.
			BoxCollider[] boxes = objects.SelectMany (o => o.components.OfType<BoxCollider> ()).ToArray ();
			var now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++) {
					BoxCollider a = boxes[i], b = boxes[j];
					if (!On (a) || !On (b) || a.transform.parent == b.transform || b.transform.parent == a.transform
						|| !a.Touches (b.transform.position, b.transform.localScale))
						continue;
					now.Add ((a, b));
					string message = touching.Contains ((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					a.gameObject.SendMessage (message, b);
					b.gameObject.SendMessage (message, a);
				}
			foreach (var (a, b) in touching.Where (pair => !now.Contains (pair) && On (pair.Item1) && On (pair.Item2))) {
				a.gameObject.SendMessage ("OnTriggerExit", b);
				b.gameObject.SendMessage ("OnTriggerExit", a);
			}
			touching = now;
		}

		static bool On (BoxCollider box)
		{
			return box != null && !box.destroyed && box.enabled;
		}

		// Down to the object under the pointer, then drags each frame while held, then up, while its box is on.
		static void Mouse ()
		{
			if (pressing) {
				pressing = false;
				// Takes the first object, in creation order, whose enabled box holds the point;
				// Unity instead raycasts from the camera and takes the nearest collider hit.
				pressed = objects.Find (o => On (o.GetComponent<BoxCollider> ()) && o.GetComponent<BoxCollider> ().Touches (Input.mousePosition, Vector3.zero));
				Send (pressed, "OnMouseDown");
			} else if (pointerDown)
				Send (pressed, "OnMouseDrag");
			if (releasing) {
				releasing = false;
				Send (pressed, "OnMouseUp");
				pressed = null;
			}
		}

		static void Send (GameObject target, string message)
		{
			if (target != null && On (target.GetComponent<BoxCollider> ()))
				target.SendMessage (message);
		}

		// Every object not kept goes, then the level's builder makes the new one.
		static void Load ()
		{
			int index = nextLevel;
			nextLevel = -1;
			foreach (GameObject o in objects.ToArray ())
				if (!Kept (o.transform))
					Destroy (o);
			Application.loadedLevel = index;
			Debug.Log ("level " + index + " loads");
			levels[index] ();
		}

		static bool Kept (Transform transform)
		{
			return transform != null && (transform.gameObject.kept || Kept (transform.parent));
		}

		/// <summary>
		/// Destroys at once and calls OnDisable but never OnDestroy; Unity's Object.Destroy waits
		/// until after the current Update loop and calls OnDestroy.
		/// </summary>
		internal static void Destroy (Object target)
		{
			if (target.destroyed)
				return;
			GameObject o = target as GameObject;
			Component[] parts = o != null ? o.components.ToArray () : new[] { (Component)target };
			foreach (Component part in parts)
				if (part is Behaviour behaviour && behaviour.enabled)
					Call (part, "OnDisable", null);
			foreach (Component part in parts) {
				part.destroyed = true;
				part.gameObject.components.Remove (part);
			}
			if (o == null)
				return;
			o.destroyed = true;
			objects.Remove (o);
			foreach (Transform child in o.transform.children.ToArray ())
				Destroy (child.gameObject);
		}

		internal static void Call (Component component, string name, object value)
		{
			if (component.destroyed)
				return;
			Type type = component.GetType ();
			if (!methods.TryGetValue ((type, name), out MethodInfo method)) {
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethod (name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				methods[(type, name)] = method;
			}
			if (method != null)
				method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}
}
