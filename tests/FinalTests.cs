/*
 * Drives the final level with its held button and plays game.txt from start to finish, checking
 * the order of level loads in the printed output.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FinalTests : GameTest
{
	[Fact]
	public void TheCarDrivesWhileHeldAndTheButtonsComeOnArrival ()
	{
		Level (4);
		Assert.Equal (Vector3.zero, At ("Shadows"));
		Run ("wait 1.3");
		// The drive button turns on between 1.3 and 1.5 seconds after the level loads.
		Assert.False (ButtonOn ("btn"));
		Run ("wait 0.2");
		Assert.True (ButtonOn ("btn"));
		Run ("press btn", "wait 1");
		float driven = At ("Shadows").x;
		Assert.InRange (driven, 4, 6);
		Run ("release", "wait 1");
		// Releasing the button stops the car, so its x stays where it was.
		Assert.Equal (driven, At ("Shadows").x);
		// Holding the button long enough ends the drive: the ad shows, btn is gone, and a second
		// later the home, rate and retry buttons are on and pulsing.
		Run ("press btn", "wait 4");
		Assert.Contains ("Chartboost interstitial shown at Default", Printed ());
		Assert.Null (Find ("btn"));
		Run ("wait 1");
		Assert.True (ButtonOn ("homebtn") && ButtonOn ("ratebtn") && ButtonOn ("retrybtn"));
		Assert.InRange (Find ("homebtn").transform.localScale.y, 1.01f, 1.11f);
		Run ("tap ratebtn");
		Assert.Contains ("opens market://details?id=com.example.carbuilder", Printed ());
		Run ("tap retrybtn");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void GameTxtPlaysEveryLevelToTheEndAndHome ()
	{
		Game.Run (File.ReadLines ("game.txt"));
		string game = Printed ();
		// Levels must load in exactly this order, from the menu through every level and back to
		// the menu.
		Assert.Equal (new[] { 0, 1, 2, 3, 4, 0 }, Regex.Matches (game, "level (\\d) loads").Select (m => int.Parse (m.Groups[1].Value)));
		// Levels 3 and 4 must each load right after finaltaskparticles6 plays; (.|\n)* lets the
		// match span the lines between them.
		Assert.Matches ("finaltaskparticles6 play\nlevel 3 loads\n(.|\n)*finaltaskparticles6 play\nlevel 4 loads\n", game);
		Assert.DoesNotContain ("no object", game);
	}
}
