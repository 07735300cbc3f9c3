/*
 * Plays GamePlay levels through StartLevel, which sets PlayerPositionManager.currentLevel before
 * the scene loads, and checks each level's props against robot moves and timed waits. Moving the
 * robot to fixed coordinates is how each test touches the props placed there, and repeated moves
 * back and forth count as repeated touches. Tests then check shown panels, bar widths, score text
 * and rigidbody velocities.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class PropTests
{
	[Fact]
	public void J14_TouchesWidenThePlayerAndGangsterBars()
	{
		StartLevel(6);
		// After two moves between z -20 and -10, the player bar is 1.03 wide and the thug bar 0.6;
		// the seventh move removes Thug.
		Do("move Robot 600 0 -20", "move Robot 600 0 -10");
		Assert.Equal(1.03f, BarOf("PlayerBar"), 3);
		Assert.Equal(0.6f, BarOf("ThugBar"), 3);
		Do("move Robot 600 0 -20", "move Robot 600 0 -10", "move Robot 600 0 -20", "move Robot 600 0 -10");
		Assert.True(Shown("Thug"));
		Do("move Robot 600 0 -20");
		Assert.False(Shown("Thug"));
		// The player bar width is set directly to 1.98, so that the next move shows FailedMenu.
		Get("PlayerBar").transform.localScale = new Vector3(1.98f, 0.1f, 1);
		Do("move Robot 0 0 -39");
		Assert.True(Shown("FailedMenu"));
	}

	[Fact]
	public void J15_PasswordLevel()
	{
		StartLevel(1);
		// Moving onto the camera spot without punching leaves it intact, and only the move after
		// Punch breaks it.
		Do("click Ready", "move Robot 120 0 0", "move Robot 100 0 0");
		Assert.False(Shown("CameraBroken"));
		Do("click Punch", "move Robot 120 0 0");
		Assert.True(Shown("CameraBroken"));
		// CameraBroken lasts under 1.6 seconds, then PasswordHint lasts under 1.5 seconds.
		Do("wait 1.6");
		Assert.False(Shown("CameraBroken"));
		Assert.True(Shown("PasswordHint"));
		Do("wait 1.5");
		Assert.False(Shown("PasswordHint"));

		Assert.False(Shown("PasswordText"));
		// Three JumpHitOnEnemy messages reveal PasswordText and place a note clone at z 20.
		Do("move Robot 100 0 24", "send Robot JumpHitOnEnemy", "send Robot JumpHitOnEnemy", "send Robot JumpHitOnEnemy");
		Assert.True(Shown("PasswordText"));
		Assert.Equal(20, Get("PasswordNote(Clone)").transform.position.z, 0);

		Do("move Robot 100 0 -20");
		Assert.True(Shown("PasswordButton"));
		Assert.Equal("Enter Text Here...", Part<InputField>("PasswordField").text);
		Do("click PasswordButton");
		Assert.True(Part<InputField>("PasswordField").isFocused);
		// Moving away hides PasswordButton again.
		Do("move Robot 90 0 -10");
		Assert.False(Shown("PasswordButton"));

		Assert.False(Shown("PasswordField") || Shown("Enter"));
		// The right password completes the level and hides both the field and Enter, while a wrong
		// entry and an empty one each show FailedMenu.
		Do("move Robot 80 0 0", "type PasswordField 02807", "click Enter");
		Assert.True(Shown("CompleteMenu"));
		Assert.False(Shown("PasswordField") || Shown("Enter"));

		foreach (string wrong in new[] { "12345", "" }) {
			StartLevel(1);
			Do("move Robot 80 0 0", "type PasswordField " + wrong, "click Enter");
			Assert.True(Shown("FailedMenu"));
			Assert.False(Shown("CompleteMenu"));
		}
	}

	[Fact]
	public void J16_GoalsCompleteAndTheDepthsFailTheLevel()
	{
		foreach (int level in new[] { 2, 4 }) {
			StartLevel(level);
			// Each goal lies at x equal to the level times 100, so level 4 is reached at 400.
			Do("move Robot " + (level * 100) + " 0 -30");
			Assert.True(Shown("CompleteMenu"));
		}
		StartLevel(5);
		Assert.True(Part<AudioSource>("LevelSound").isPlaying);
		Do("move Robot 500 0 -30");
		// Reaching the level 5 goal also stops the level sound.
		Assert.False(Part<AudioSource>("LevelSound").isPlaying);
		Assert.True(Shown("CompleteMenu"));

		StartLevel(9);
		Do("move Robot 900 0 -30");
		Assert.True(Shown("Help"));
		Do("wait 2.1");
		Assert.False(Shown("Help"));
		// Falling to y -50 fails the level between 1.9 and 2.1 seconds later.
		Do("move Robot 0 -50 0", "wait 1.9");
		Assert.False(Shown("FailedMenu"));
		Do("wait 0.2");
		Assert.True(Shown("FailedMenu"));
	}

	[Fact]
	public void J17_EachCubeCountsOnceAndTheSeventhCompletes()
	{
		StartLevel(3);
		Assert.Equal("0 / 7", TextOf("CubeScore"));
		// Returning to 285 does not count its cube twice, so the score reads 1. Cubes then sit
		// every 5 units: the loop collects 290 to 310 for six, and 315 is the seventh, which
		// completes the level.
		Do("move Robot 285 0 -30", "move Robot 285 0 -20", "move Robot 285 0 -30");
		Assert.Equal("1 / 7", TextOf("CubeScore"));
		Assert.False(Shown("Cube0"));
		for (int i = 1; i < 6; i++) {
			Do("move Robot " + (285 + 5 * i) + " 0 -30");
		}
		Assert.False(Shown("CompleteMenu"));
		Do("move Robot 315 0 -30");
		Assert.Equal("7 / 7", TextOf("CubeScore"));
		Assert.True(Shown("CompleteMenu"));
	}

	[Fact]
	public void J18_PickupShowsTheArrowAndDestinationThatCompletes()
	{
		StartLevel(7);
		// The splash lasts about a second before Arrow and Destination appear, and the drop-off at
		// z -90 repeats the splash before completing.
		Do("move Robot 700 0 -30");
		Assert.True(Shown("Splash"));
		Assert.False(Shown("PickupArrow") || Shown("Pickup") || Shown("Destination"));
		Do("wait 1");
		Assert.False(Shown("Splash"));
		Assert.True(Shown("Arrow") && Shown("Destination"));
		Do("move Robot 700 0 -90");
		Assert.True(Shown("Splash"));
		Assert.False(Shown("Arrow"));
		Do("wait 1");
		Assert.True(Shown("DropOff") && Shown("CompleteMenu"));
		Assert.False(Shown("Destination") || Shown("Splash"));
	}

	[Fact]
	public void J24_PunchedTrafficIsThrownOncePerPunch()
	{
		StartLevel(0);
		Rigidbody car = Part<Rigidbody>("TrafficCar");
		// The punched car stays still for 0.8 seconds and has been thrown by 1.0 second. An equal
		// velocity one second later means no second throw.
		Do("move Robot 0 0 -38.4", "click Punch", "wait 0.8");
		Assert.Equal(0, car.velocity.magnitude);
		Do("wait 0.2");
		Vector3 thrown = car.velocity;
		Assert.True(thrown.magnitude > 30 && car.angularVelocity.magnitude > 3);
		Do("wait 1");
		Assert.Equal(thrown, car.velocity);
	}
}
