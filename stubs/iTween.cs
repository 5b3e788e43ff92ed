// A small working replacement for iTween, the tween script, with the calls and keys the game uses. Each tween is
// a component that runs in the frame loop on its object; every ease type follows one straight curve.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutSine, easeOutQuad, easeOutElastic, easeInOutQuart, easeInOutBack }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time, delay, elapsed;
	bool local, paused;

	// Keys in either case: easetype and easeType, oncomplete and onComplete.
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args);
	}

	// Starts at the given scale and goes back to the object's own.
	public static void ScaleFrom (GameObject target, Hashtable args)
	{
		iTween tween = Launch (target, "scale", args);
		Vector3 own = tween.from;
		tween.from = tween.to;
		tween.to = own;
		tween.Apply (0);
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			Destroy (tween);
	}

	public static void Pause (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.paused = true;
	}

	public static void Resume (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.paused = false;
	}

	// A new tween of a kind replaces the one of that kind already running on the object.
	static iTween Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween> ())
			if (running.kind == kind)
				Destroy (running);
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.local = args.Contains ("islocal") && (bool)args["islocal"];
		tween.from = tween.Value ();
		tween.to = args.Contains ("position") ? (Vector3)args["position"] : tween.from;
		if (args.Contains ("x"))
			tween.to.x = Convert.ToSingle (args["x"]);
		if (args.Contains ("y"))
			tween.to.y = Convert.ToSingle (args["y"]);
		if (args.Contains ("z"))
			tween.to.z = Convert.ToSingle (args["z"]);
		tween.delay = args.Contains ("delay") ? Convert.ToSingle (args["delay"]) : 0;
		tween.time = args.Contains ("time") ? Convert.ToSingle (args["time"]) : 1;
		if (args.Contains ("speed")) {
			Vector3 way = tween.to - tween.from;
			tween.time = (float)Math.Sqrt (way.x * way.x + way.y * way.y + way.z * way.z) / Convert.ToSingle (args["speed"]);
		}
		return tween;
	}

	Vector3 Value ()
	{
		if (kind == "move")
			return local ? transform.localPosition : transform.position;
		return kind == "rotate" ? transform.localRotation.eulerAngles : transform.localScale;
	}

	void Apply (float part)
	{
		Vector3 value = from + (to - from) * part;
		if (kind == "rotate")
			transform.localRotation = Quaternion.Euler (value.x, value.y, value.z);
		else if (kind == "scale")
			transform.localScale = value;
		else if (local)
			transform.localPosition = value;
		else
			transform.position = value;
	}

	void Update ()
	{
		if (paused)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		float part = time > 0 ? (elapsed - delay) / time : 1;
		Apply (Math.Min (part, 1));
		if (part < 1)
			return;
		LoopType loop = args.Contains ("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.none) {
			Destroy (this);
			if (args.Contains ("oncomplete"))
				(args.Contains ("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject).SendMessage ((string)args["oncomplete"]);
			return;
		}
		elapsed -= time;
		if (loop == LoopType.pingPong)
			(from, to) = (to, from);
	}
}
