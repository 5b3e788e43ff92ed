/*
 * Samples each looping effect at set times against ranges, and checks that Drag moves its object
 * to the pointer and raises its down, move and up events.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EffectTests : GameTest
{
	[Fact]
	public void EachEffectMovesTurnsScalesOrScrollsItsObject ()
	{
		// ButtonEffect is added around 5 seconds, so by 5.5 the play button has started growing
		// above scale 1.
		Run ("wait 5.5");
		Assert.InRange (Find ("playbtn").transform.localScale.x, 1.01f, 1.1f);
		Run ("tap playbtn", "wait 0.3");
		Assert.InRange (At ("hand").x, -6.95f, -6.8f);
		Assert.InRange (Find ("sun").transform.localRotation.eulerAngles.z, -15, -5);
		Assert.InRange (Find ("windmill").transform.localRotation.eulerAngles.z, -1, 4);
		Assert.InRange (At ("cloud").x, -1, -0.5f);
		// The background scrolls at 0.1 per second and wraps at 1, so it is compared to
		// Mathf.Repeat of the same clock to three places.
		Assert.Equal (Mathf.Repeat (Time.time * 0.1f, 1), Find ("bg").GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex").x, 3);
		Assert.InRange (Find ("car1").transform.localScale.y, 0.8f, 0.9f);
		Run ("tap car1", "wait 0.3");
		Assert.InRange (At ("Arrow").y, 0.45f, 0.6f);
		Assert.InRange (Find ("part1").transform.localScale.x, 1.01f, 1.1f);
	}

	[Fact]
	public void ADraggedObjectFollowsThePointerAndListenersHearIt ()
	{
		Level (1);
		Drag drag = Find ("ball").GetComponent<Drag> ();
		List<string> heard = new List<string> ();
		drag.ActionDownEvent += () => heard.Add ("down");
		drag.ActionMoveEvent += () => heard.Add ("move");
		drag.ActionUpEvent += () => heard.Add ("up");
		Run ("press ball", "move 4 -1", "release");
		Assert.Equal (new Vector3 (4, -1, 0), At ("ball"));
		Assert.Equal ("down", heard[0]);
		// The single move line is expected to raise 25 move events, with down first and up last.
		Assert.Equal (25, heard.FindAll (h => h == "move").Count);
		Assert.Equal ("up", heard[heard.Count - 1]);
	}
}
