/*
 * Plays the car build level through scripted input lines and checks the parts, the hammer, the
 * nut-bolt machine and the glue by reading positions, sprite alpha and printed lines. Level(2)
 * starts each test from the menu with car1 chosen.
 */
using UnityEngine;
using Xunit;

public class CarTests : GameTest
{
	/// <summary>
	/// The arrow is expected to point at each of these spots in this order, one per hammer swing
	/// after the first.
	/// </summary>
	static readonly string[] hammerSpots = { "part1a", "part6a", "part7a", "part8a" };

	[Fact]
	public void TappingACarShowsTheAdKeepsItsNumberAndBuildsIt ()
	{
		// Before any car is tapped, selectedcar_no is expected to be 0.
		Run ("tap playbtn", "wait 0.1");
		Assert.Equal (0, GameManager.Instance.selectedcar_no);
		// Discards the menu's output so the next check sees only what tapping car3 prints.
		Printed ();
		Run ("tap car3", "wait 0.1");
		Assert.Contains ("interstitial interstitial-placeholder shown", Printed ());
		Assert.Equal (3, GameManager.Instance.selectedcar_no);
		Assert.Equal (2, Application.loadedLevel);
		// The chosen car is expected at the origin and the other cars at y = -12.
		Assert.Equal (Vector3.zero, At ("car3"));
		Assert.Equal (-12, At ("car1").y);
	}

	[Fact]
	public void APartSnapsOnItsTargetAndGoesBackFromElsewhere ()
	{
		Level (2);
		Vector3 home = At ("part2");
		Run ("press part2");
		// Pressing a part half-shows its outline, part2a, as a target.
		Assert.Equal (0.5f, Alpha ("part2a"));
		// part2a stands at (-1, 1): 0.25 away is too far to snap.
		Run ("move -1 1.25", "release");
		// A drop that misses sends the part home and hides the outline again.
		Assert.Equal (home, At ("part2"));
		Assert.Equal (0, Alpha ("part2a"));
		// A drop on the outline hides the part and shows the outline in full, and the count
		// reaches 1 of 13.
		Run ("press part2", "move part2a", "release");
		Assert.Equal (0, Alpha ("part2"));
		Assert.Equal (1, Alpha ("part2a"));
		Assert.Contains ("checkPart part2: 1 of 13", Printed ());
		// part12 shows its outline only while held, so releasing it in place hides the outline
		// again.
		Run ("press part12");
		Assert.Equal (1, Alpha ("part12a"));
		Run ("release");
		Assert.Equal (0, Alpha ("part12a"));
	}

	[Fact]
	public void FourHammerHitsWhereTheArrowPoints ()
	{
		Level (2);
		Vector3 home = At ("hammer");
		// The first swing over lights already sets hammercount to 1, which is why four more hits
		// end at 5.
		Run ("press hammer", "move lights", "release");
		Assert.Equal (1, CarBuild.hammercount);
		Assert.Equal (home, At ("hammer"));
		foreach (string spot in hammerSpots) {
			Run ("press hammer");
			// Precision 2 compares x to two decimal places, so only the arrow's horizontal line-up
			// is checked.
			Assert.Equal (At (spot).x, At ("Arrow").x, 2);
			// wait 1.2 lets the hit finish before the hammer is expected back home.
			Run ("move " + spot, "release", "wait 1.2");
			Assert.Equal (home, At ("hammer"));
		}
		Assert.Equal (5, CarBuild.hammercount);
		// After the last spot the drag component is gone, so the hammer can't be picked up again.
		Assert.Null (Find ("hammer").GetComponent<CarBuildDrag> ());
		Assert.Contains ("hammer done: 1 of 4 tasks", Printed ());
	}

	[Fact]
	public void TheNutBoltMachineWorksOnBothWheels ()
	{
		Level (2);
		Vector3 home = At ("nbmachine");
		Run ("press nbmachine");
		// While the machine is held, Arrow hides and Arrow1 marks the first wheel.
		Assert.Equal (0, Alpha ("Arrow"));
		Assert.Equal (1, Alpha ("Arrow1"));
		Run ("move part9a", "release", "wait 1.2");
		Assert.Equal (home, At ("nbmachine"));
		// After the first wheel the machine is still draggable and ncollider is on, ready for
		// part10a.
		Assert.NotNull (Find ("nbmachine").GetComponent<CarBuildDrag> ());
		Assert.True (Find ("ncollider").GetComponent<BoxCollider> ().enabled);
		Assert.Equal (1, Alpha ("Arrow"));
		Assert.Equal (0, Alpha ("Arrow2"));
		Run ("press nbmachine", "move part10a", "release", "wait 1.2");
		Assert.Null (Find ("nbmachine").GetComponent<CarBuildDrag> ());
		Assert.Contains ("nut-bolt machine done: 1 of 4 tasks", Printed ());
	}

	[Fact]
	public void TheGlueAloneLoadsNothingAndLeavesTheMachineWorking ()
	{
		Level (2);
		// wait 3 covers the glue's run, and one finished task out of four must not load the next
		// level.
		Run ("press glue", "move lights", "release", "wait 3");
		Assert.Contains ("glue done: 1 of 4 tasks", Printed ());
		Assert.Equal (2, Application.loadedLevel);
		Run ("press nbmachine", "move part9a", "release");
		Assert.Contains ("nutBolt_Machine part9a", Printed ());
	}
}
