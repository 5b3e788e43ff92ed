using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game afresh at the menu, as play/ does, plays lines through Game.Run and reads what the
// game prints.
public abstract class GameTest
{
	readonly StringWriter printed = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (printed);
		TsAdsManager.FirstTimeFlag = false;
		GameManager.Instance.b_ExitDialogEnable = false;
		Game.Start ();
	}

	protected static void Run (params string[] lines)
	{
		Game.Run (lines);
	}

	protected static GameObject Find (string name)
	{
		return GameObject.Find (name);
	}

	protected static Vector3 At (string name)
	{
		return Find (name).transform.position;
	}

	protected static float Alpha (string name)
	{
		return Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	protected static bool ButtonOn (string name)
	{
		return Find (name).GetComponent<tk2dButton> ().enabled;
	}

	// What the game printed since the last call.
	protected string Printed ()
	{
		string text = printed.ToString ();
		printed.GetStringBuilder ().Clear ();
		return text;
	}

	// Plays from the menu into the level: the car build builds car 1; the stickering and the final drive load
	// straight after car selection.
	protected void Level (int index)
	{
		Run ("wait 0.1", "tap playbtn");
		if (index == 2)
			Run ("tap car1");
		else if (index > 2)
			Application.LoadLevel (index);
		Run ("wait 0.1");
		Printed ();
	}
}
