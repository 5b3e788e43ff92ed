// The start: does the engine's part, loading the levels and running the frames, and passes on typed input,
// one action a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	static void Main ()
	{
		Start ();
		Run (Lines ());
	}

	static IEnumerable<string> Lines ()
	{
		string line;
		while ((line = Console.ReadLine ()) != null)
			yield return line;
	}

	// Loads the menu, as the game starts.
	public static void Start ()
	{
		Levels.Register ();
		Engine.Begin (0);
	}

	// Plays the lines until they end or the game quits:
	// tap NAME, press NAME, move NAME or move X Y, release, key KEY, wait SECONDS, show NAME; # starts a comment.
	public static void Run (params IEnumerable<string> lines)
	{
		foreach (string line in lines) {
			if (Engine.quit)
				return;
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith ("#"))
				continue;
			GameObject target = words.Length > 1 ? GameObject.Find (words[1]) : null;
			if (target == null && words.Length == 2 && new[] { "tap", "press", "move", "show" }.Contains (words[0])) {
				Console.WriteLine ("no object named " + words[1]);
				continue;
			}
			switch (words[0]) {
			case "tap":
				Engine.Press (target.transform.position);
				Engine.Frame ();
				Engine.Release ();
				Engine.Frame ();
				break;
			case "press":
				Engine.Press (target.transform.position);
				Engine.Frame ();
				break;
			case "move":
				Glide (target != null ? target.transform.position : new Vector3 (Number (words[1]), Number (words[2]), 0));
				break;
			case "release":
				Engine.Release ();
				Engine.Frame ();
				break;
			case "key":
				Engine.Hold (Enum.Parse<KeyCode> (words[1]));
				Engine.Frame ();
				break;
			case "wait":
				for (int frame = (int)Math.Round (Number (words[1]) / Engine.frameTime); frame > 0; frame--)
					Engine.Frame ();
				break;
			case "show":
				Show (target);
				break;
			default:
				Console.WriteLine ("no action " + words[0]);
				break;
			}
		}
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// Moves the held pointer there over half a second of frames.
	static void Glide (Vector3 to)
	{
		Vector3 from = Input.mousePosition;
		for (int frame = 1; frame <= 25; frame++) {
			Engine.Move (from + (to - from) * (frame / 25f));
			Engine.Frame ();
		}
	}

	static void Show (GameObject target)
	{
		Transform transform = target.transform;
		tk2dSprite sprite = target.GetComponent<tk2dSprite> ();
		BoxCollider box = target.GetComponent<BoxCollider> ();
		tk2dButton button = target.GetComponent<tk2dButton> ();
		Console.WriteLine (FormattableString.Invariant ($"{target.name}: at {transform.position}, rotation {transform.localRotation.eulerAngles}, scale {transform.localScale}")
			+ (sprite != null ? FormattableString.Invariant ($", alpha {sprite.color.a:0.##}, order {sprite.SortingOrder}") : "")
			+ ", parent " + (transform.parent != null ? transform.parent.name : "none")
			+ (box != null ? ", collider " + (box.enabled ? "on" : "off") : "")
			+ (button != null ? ", button " + (button.enabled ? "on" : "off") : ""));
	}
}
