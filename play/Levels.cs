// The level builders: what each scene holds, with its components, tags, places, Inspector values and button
// wiring. No art. Tools, parts and targets stand apart, so that a tool dragged straight from its place to its
// target touches nothing else on the way.
using System;
using UnityEngine;

static class Levels
{
	/// <summary>
	/// Must run before Engine.Begin, which calls the builder for the index it gets;
	/// TaskLevel.next_Level loads loadedLevel + 1, so car build (2) leads to stickering (3), then
	/// the final drive (4).
	/// </summary>
	public static void Register ()
	{
		Engine.AddLevel (0, Menu);
		Engine.AddLevel (1, CarSelectionLevel);
		Engine.AddLevel (2, CarBuildLevel);
		Engine.AddLevel (3, StickeringLevel);
		Engine.AddLevel (4, FinalLevel);
	}

	/// <summary>
	/// With no parent, localPosition is also the world position; components follow the Transform
	/// the constructor adds, in the order given, which is the order GetComponent and SendMessage
	/// meet them.
	/// </summary>
	static GameObject Make (string name, float x, float y, params Type[] components)
	{
		GameObject made = new GameObject (name);
		made.transform.localPosition = new Vector3 (x, y, 0);
		foreach (Type type in components)
			made.AddComponent (type);
		return made;
	}

	// At (x, y) from its parent.
	static GameObject Child (GameObject parent, string name, float x, float y, params Type[] components)
	{
		GameObject child = Make (name, 0, 0, components);
		child.transform.parent = parent.transform;
		// Set after parenting because the parent setter keeps the world position: a child at (-2,
		// 1) under a dialog at (10, 0) ends at world (8, 1).
		child.transform.localPosition = new Vector3 (x, y, 0);
		return child;
	}

	static GameObject Tagged (string tag, GameObject made)
	{
		made.tag = tag;
		return made;
	}

	/// <summary>
	/// Only the alpha drops to zero, so the object keeps its place, box and scripts; it must
	/// already have a tk2dSprite.
	/// </summary>
	static void Hide (GameObject made)
	{
		made.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
	}

	static tk2dButton Button (GameObject made, GameObject target, string message, bool on = true)
	{
		made.AddComponent<BoxCollider> ();
		tk2dButton button = made.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = on;
		return button;
	}

	static void Particles ()
	{
		for (int i = 1; i <= 6; i++)
			Make ("particle" + i, 0, 0, typeof (ParticleSystem));
	}

	static void Menu ()
	{
		GameObject menu = Make ("MainMenu", 0, 0, typeof (MainMenu));
		TsAdsManager ads = Make ("TsAdsManager", 0, 0).AddComponent<TsAdsManager> ();
		ads.PSBannerID = "banner-placeholder";
		ads.PSInterstitialID = "interstitial-placeholder";
		ads.PSUnityID = "unityads-placeholder";
		ads.GooglePackage = "com.example.carbuilder";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.JalvaNex;
		ads.GameGenre = GameType.Game2D;
		Make ("bgsound", 0, 0, typeof (AudioSource));
		foreach (string name in new[] { "title", "character", "ping", "towcar", "tyre1", "tyre2" })
			Make (name, -12, 0);
		// A box is 1 by 1 at the object's place, and a press hits it only within 0.5 of its
		// centre: playbtn (1.4, -8) and ratebtn (1.8, -9) are 1 apart in y, so a tap on one never
		// reaches the other.
		Button (Make ("playbtn", 1.4f, -8), menu, "tab_OnPlay");
		Button (Make ("ratebtn", 1.8f, -9), menu, "tab_OnRate");
		GameObject dialog = Make ("ExitDialog", 10, 0, typeof (ExitDialog));
		Button (Child (dialog, "yesbtn", -2, 1), dialog, "BtnYes");
		Button (Child (dialog, "nobtn", 0, 1), dialog, "BtnNo");
		Button (Child (dialog, "dialogratebtn", 2, 1), dialog, "BtnRate");
		GameObject voices = Make ("VoiceSounds", 0, 0);
		for (int i = 1; i <= 5; i++)
			Child (voices, "voice" + i, 0, 0, typeof (AudioSource));
		GameObject finalParticles = Make ("finaltaskparticlesparent", 0, 0);
		for (int i = 1; i <= 6; i++)
			Child (finalParticles, "finaltaskparticles" + i, 0, 0, typeof (ParticleSystem));
		Child (Make ("newparticles", 0, 0), "fixnewpar", 0, 0, typeof (ParticleSystem));
	}

	static void CarSelectionLevel ()
	{
		GameObject selection = Make ("CarSelection", 0, 0, typeof (CarSelection));
		for (int i = 1; i <= 3; i++)
			Button (Make ("car" + i, 4 * i - 8, 0, typeof (TCSBE)), selection, "tap_car").messageArgument = i;
		Make ("collision", 0, -4, typeof (ParticleSystem), typeof (Renderer));
		Make ("partical1", 0, -4, typeof (ParticleSystem), typeof (Renderer));
		Make ("bg", 0, 0, typeof (Renderer), typeof (bgScrollling)).GetComponent<bgScrollling> ().speed = 0.1f;
		Make ("hand", -7, 2, typeof (LeftArrowEffect));
		Make ("sun", 6, 4, typeof (LoopRotate));
		Make ("windmill", -6, 4, typeof (Rotation));
		Make ("cloud", 0, 4, typeof (ScrollScript));
		Make ("ball", 6, -3, typeof (BoxCollider), typeof (Drag));
	}

	static void CarBuildLevel ()
	{
		// Must equal the thirteen objects tagged parts below, since TaskLevel.checkPart ends the
		// parts task only when its count equals totalParts.
		Make ("CarBuild", 0, 0, typeof (CarBuild)).GetComponent<CarBuild> ().totalParts = 13;
		for (int i = 1; i <= 3; i++)
			Make ("car" + i, 0, -12);
		Make ("Arrow", 4.07f, 0.65f, typeof (tk2dSprite), typeof (DownArrowEffect));
		Hide (Make ("Arrow1", -1.7f, -2.5f, typeof (tk2dSprite)));
		Hide (Make ("Arrow2", 4, -2.5f, typeof (tk2dSprite)));
		// The targets: hammer spots under the arrow's four places, wheels, and plain places on the car.
		float[] targets = { 2.12f, -1.72f, -1, 1, 0, 1, 1, 1, -1, 0, -2.37f, -1.45f, -3.2f, -0.64f, -3.9f, -1.59f, -1.7f, -3.3f, 4, -3.3f, 0, 0, 1, 0, 0, -1 };
		for (int i = 1; i <= 13; i++) {
			// Parts 1 to 7 sit at y 4.2 with x = 2i - 8, so -6 to 6, and parts 8 to 13 at y 2.8
			// with x = 2i - 21, so -5 to 5; part i's spot takes targets[2i - 2] and targets[2i -
			// 1], so part3a lands at (0, 1).
			Tagged ("parts", Make ("part" + i, i <= 7 ? 2 * i - 8 : 2 * i - 21, i <= 7 ? 4.2f : 2.8f, typeof (tk2dSprite), typeof (BoxCollider), typeof (CarBuildDrag), typeof (ScaleBtnEffect)));
			Hide (Make ("part" + i + "a", targets[2 * i - 2], targets[2 * i - 1], typeof (tk2dSprite)));
		}
		// Six spots gain a box and the tag part, unlike the pieces tagged parts: 1, 6, 7 and 8,
		// which also get ScaleBtnEffect, and 9 and 10 under Arrow1 and Arrow2; the other spots
		// stay hidden sprites with no box.
		foreach (int i in new[] { 1, 6, 7, 8, 9, 10 }) {
			GameObject spot = Tagged ("part", GameObject.Find ("part" + i + "a"));
			spot.AddComponent<BoxCollider> ();
			if (i <= 8)
				spot.AddComponent<ScaleBtnEffect> ();
		}
		// Each tool has a child box with CollisionScript at its own place; Engine skips parent and
		// child pairs when it checks triggers, and CarBuild.tool_Back finds hcollider and
		// ncollider by these names.
		Child (Make ("hammer", 4.07f, 0, typeof (tk2dSprite), typeof (BoxCollider), typeof (CarBuildDrag)), "hcollider", 0, 0, typeof (BoxCollider), typeof (CollisionScript));
		Child (Make ("nbmachine", 1.2f, -4.3f, typeof (tk2dSprite), typeof (BoxCollider), typeof (CarBuildDrag)), "ncollider", 0, 0, typeof (BoxCollider), typeof (CollisionScript));
		Make ("glue", -3.7f, -2.9f, typeof (tk2dSprite), typeof (BoxCollider), typeof (CarBuildDrag), typeof (CollisionScript));
		Tagged ("lights", Make ("lights", 4.07f, -1.5f, typeof (tk2dSprite), typeof (BoxCollider)));
		Particles ();
	}

	static void StickeringLevel ()
	{
		Make ("Stickering", 0, 0, typeof (Stickering)).GetComponent<Stickering> ().totalParts = 3;
		Make ("Arrow", -4, 4.7f, typeof (tk2dSprite), typeof (DownArrowEffect));
		for (int i = 1; i <= 3; i++) {
			Tagged ("parts", Make ("part" + i, 2 * i - 6, 3.5f, typeof (tk2dSprite), typeof (BoxCollider), typeof (StickeringDrag), typeof (ScaleBtnEffect)));
			Hide (Make ("part" + i + "b", i - 2, 1.8f, typeof (tk2dSprite)));
		}
		Child (Make ("nbmachine", -4, -0.5f, typeof (tk2dSprite), typeof (BoxCollider), typeof (StickeringDrag)), "ncollider", 0, 0, typeof (BoxCollider), typeof (CollisionScript));
		Tagged ("part", Make ("bolt", 1.16f, -0.9f, typeof (BoxCollider)));
		GameObject welder = Make ("welder", 5, -3, typeof (tk2dSprite), typeof (BoxCollider), typeof (AudioSource), typeof (StickeringDrag));
		Child (welder, "wcollider", 0, 0, typeof (BoxCollider), typeof (CollisionScript));
		Make ("Flare", 5, -3, typeof (ParticleSystem));
		// The seams lie inside the welder's box, x 2 to 6 and y -4 to 1.
		for (int i = 1; i <= 3; i++)
			Tagged ("arrow", Make ("Arrow" + i, 1.6f + 1.2f * i, 0, typeof (tk2dSprite), typeof (BoxCollider)));
		// Stickering.Update counts the weld as done only once Arrow1, Arrow2 and Arrow3 all have
		// this object as their parent; it starts with no children.
		Make ("Weld", 4, 0);
		Make ("obottle", -4, -2, typeof (tk2dSprite), typeof (BoxCollider), typeof (StickeringDrag), typeof (CollisionScript));
		Make ("part112b", 0, -2.2f, typeof (tk2dSprite), typeof (BoxCollider), typeof (ScaleBtnEffect));
		Hide (Make ("ef", 0, -1.6f, typeof (tk2dSprite)));
		Particles ();
	}

	static void FinalLevel ()
	{
		GameObject final = Make ("Final", 0, 0, typeof (Final));
		// At x -20, the shadows' children land at world (-21.7, -1) and (-18.3, -1).
		GameObject shadows = Make ("Shadows", -20, 0);
		Child (shadows, "part9a", -1.7f, -1);
		Child (shadows, "part10a", 1.7f, -1);
		Make ("damagecar", 0, 0);
		// Pressed, the drive button runs the car; released, it stops it.
		Button (Make ("btn", -6, -3.5f), final, "stop_RunningCar", false).pressedMessageName = "tap_RunCar";
		Make ("tk2dCamera", 0, 0);
		// The three buttons start disabled, with centres 0.67 and 0.66 apart, more than a box's
		// half width of 0.5, so a press at one button's place lies only in that button's box.
		Button (Make ("homebtn", 15.45f, 8), final, "tap_OnHome", false);
		Button (Make ("ratebtn", 16.12f, 8), final, "tap_OnRate", false);
		Button (Make ("retrybtn", 16.78f, 8), final, "tap_OnRetry", false);
	}
}
