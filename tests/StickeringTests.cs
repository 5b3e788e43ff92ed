/*
 * Plays the stickering level through scripted input: stickers snap onto their outlines, and the
 * nut-bolt machine, the welder and the oil bottle each do their task. Checks read positions, alpha
 * and printed lines.
 */
using UnityEngine;
using Xunit;

public class StickeringTests : GameTest
{
	[Fact]
	public void AStickerSnapsOnItsOutlineWithParticlesAndAVoice ()
	{
		Level (3);
		Vector3 home = At ("part1");
		// (0, 3) is off the outline, so the sticker goes home and part1b stays hidden.
		Run ("press part1", "move 0 3", "release");
		Assert.Equal (home, At ("part1"));
		Assert.Equal (0, Alpha ("part1b"));
		Run ("press part1", "move part1b", "release");
		Assert.Equal (0, Alpha ("part1"));
		Assert.Equal (1, Alpha ("part1b"));
		// This level counts 3 stickers, and each snap adds a voice and fixnewpar particles.
		Assert.Matches ("checkPart part1: 1 of 3\nsound voice[1-5] plays\nparticles fixnewpar play\n", Printed ());
	}

	[Fact]
	public void TheNutBoltMachineWorksOnTheBolt ()
	{
		Level (3);
		Run ("press nbmachine", "move bolt", "release", "wait 1.2");
		Assert.Null (Find ("nbmachine").GetComponent<StickeringDrag> ());
		Assert.Contains ("nut-bolt machine done: 1 of 4 tasks", Printed ());
	}

	[Fact]
	public void TheWelderStaysInItsBoxAndFadesEachSeamUnderWeld ()
	{
		Level (3);
		// Dragging toward (8, 3) is held inside the box x 2 to 6, y -4 to 1.
		Run ("press welder", "move 8 3");
		Assert.InRange (At ("welder").x, 2, 6);
		Assert.InRange (At ("welder").y, -4, 1);
		string held = Printed ();
		Assert.Contains ("sound welder plays", held);
		Assert.Contains ("particles Flare play", held);
		Run ("move Arrow1", "wait 1");
		// After one second under the welder Arrow1 is part faded; after 2.2 seconds it sits under
		// Weld.
		Assert.InRange (Alpha ("Arrow1"), 0.2f, 0.7f);
		Run ("wait 1.2");
		Assert.Equal ("Weld", Find ("Arrow1").transform.parent.name);
		// Welding all three seams finishes the task and stops the welder sound.
		Run ("move Arrow2", "wait 2.2", "move Arrow3", "wait 2.2", "release");
		string weld = Printed ();
		Assert.Contains ("weld done: 1 of 4 tasks", weld);
		Assert.Contains ("sound welder stops", weld);
	}

	[Fact]
	public void TheOilBottlePoursAndOneTaskLeftLoadsNothing ()
	{
		Level (3);
		Run ("press obottle", "move part112b");
		// The oil effect ef shows while the bottle is over part112b and fades within two seconds
		// of release.
		Assert.Equal (1, Alpha ("ef"));
		Run ("release", "wait 2");
		Assert.Equal (0, Alpha ("ef"));
		for (int i = 1; i <= 3; i++)
			Run ("press part" + i, "move part" + i + "b", "release");
		Run ("press nbmachine", "move bolt", "release", "wait 4");
		Assert.Contains ("nut-bolt machine done: 3 of 4 tasks", Printed ());
		// With one task still left, level 3 stays loaded.
		Assert.Equal (3, Application.loadedLevel);
	}
}
