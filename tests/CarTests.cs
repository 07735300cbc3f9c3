/*
 * Checks the car features end to end through the static Play helpers. Each test starts a level,
 * passes Do a list of text commands such as move, click, wait and send, then asserts on what is
 * shown, where objects stand and the fields of their scripts. The tests cover turning the robot
 * into the car and back, an enemy's scripted conversion, entering and leaving a car in level 7,
 * the pedal and gear input, and the speed buttons.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using static Play;

public class CarTests
{
	[Fact]
	public void J19_RobotTurnsIntoTheCarAndBackWhereTheCarStopped()
	{
		StartLevel(0);
		Do("move Robot 3 0 -5", "click Convert");
		Assert.True(Shown("Blackout"));
		// The two waits bracket the swap. At 2.4 seconds the robot is still shown, and 0.2 seconds
		// later the blackout and robot controls are gone and the car's are up.
		Do("wait 2.4");
		Assert.True(Shown("Robot"));
		Do("wait 0.2");
		Assert.False(Shown("Blackout") || Shown("PlayerHolder") || Shown("RobotControls") || Shown("MoveStick"));
		Assert.True(Shown("CarControls") && Shown("CarCamera"));
		// The robot moved to (3, 0, -5) gives a car body at (3, 1, -5): the same spot, one unit
		// up.
		Assert.Equal(new Vector3(3, 1, -5), Get("CarBody").transform.position);
		Assert.True(Camera.main == Part<Camera>("CarCamera"));
		// The reverse swap keeps the body's height: a car body at (20, 1, -5) puts the robot at
		// (20, 1, -5).
		Do("move CarBody 20 1 -5", "click Convert", "wait 2.6");
		Assert.False(Shown("Car") || Shown("CarControls") || Shown("CarCamera"));
		Assert.True(Shown("Robot") && Shown("RobotControls") && Shown("MoveStick"));
		Assert.Equal(new Vector3(20, 1, -5), Get("Robot").transform.position);
	}

	[Fact]
	public void J20_ConvertCarEventSwapsTheGangstersObjects()
	{
		StartLevel(8);
		Do("send Enemy8_0 convertCar");
		Assert.True(Shown("ConverterBlackout"));
		Do("wait 1.1");
		Assert.False(Shown("ConverterBlackout") || Shown("GangsterVan"));
		Assert.True(Shown("GangsterMech"));
	}

	[Fact]
	public void J21_EnterTheLadysCarDriveToTheBankAndExit()
	{
		StartLevel(7);
		Assert.False(Shown("EnterCar"));
		// EnterCar follows the robot's position: it is shown at (650, 0, 0) and hidden again at
		// (650, 0, 10).
		Do("move Robot 650 0 0");
		Assert.True(Shown("EnterCar"));
		Do("move Robot 650 0 10");
		Assert.False(Shown("EnterCar"));
		Do("move Robot 650 0 0", "click EnterCar");
		Assert.True(Shown("DrivenCar") && Shown("ExitCar") && Shown("CarControls"));
		Assert.False(Shown("PlayerHolder") || Shown("MoveStick"));
		Do("move DrivenCar 760 0 0");
		Assert.True(Shown("CompleteMenu"));
		Do("click ExitCar");
		Assert.False(Shown("DrivenCar") || Shown("ExitCar") || Shown("CarControls"));
		Assert.True(Shown("Robot") && Shown("MoveStick"));
		Assert.False(CarManager.isDriving);
		// Restarting from the pause menu while driving must bring the robot back on foot, with no
		// exit button.
		Do("move Robot 650 0 0", "click EnterCar", "click Pause", "click Restart", "wait 0.1");
		Assert.True(Shown("Robot"));
		Assert.False(Shown("ExitCar"));
	}

	[Fact]
	public void J22_GearAndPedalDriveTheCarAndItsCameraFollows()
	{
		StartLevel(0);
		Do("click Convert", "wait 2.6");
		Assert.Equal(10, Part<RCCCarCamera>("CarCamera").distance);
		Assert.Equal(5, Part<RCCCarCamera>("CarCamera").height);
		RCCCarCameraConfig car = Part<RCCCarCameraConfig>("CarCamera");
		Do("send CarCamera RaceDidPressed");
		// Pressing with the forward gear sets raceInputValue to 1 and leaves BrakeInputValue at 0.
		// After a Gear click, the same press gives BrakeInputValue 1 and raceInputValue 0.
		Assert.True(Shown("Forward") && !Shown("Reverse"));
		Assert.Equal(1, car.raceInputValue);
		Assert.Equal(0, car.BrakeInputValue);
		Do("send CarCamera RaceDidUnPressed");
		Assert.Equal(0, car.raceInputValue);
		Do("click Gear", "send CarCamera RaceDidPressed");
		Assert.True(Shown("Reverse") && !Shown("Forward"));
		Assert.Equal(0, car.raceInputValue);
		Assert.Equal(1, car.BrakeInputValue);
	}

	[Fact]
	public void J23_SpeedButtonsWorkTheCarJoystick()
	{
		StartLevel(0);
		Do("click Convert", "wait 2.6", "click SpeedUp");
		Joystick stick = Part<Joystick>("CarStick");
		// SpeedUp and SpeedDown set the stick's vertical to 1 and 0. SpeedLift and SpeedControl
		// set buttonDown and then clear it.
		Assert.Equal(1, stick.vertical);
		Do("click SpeedDown");
		Assert.Equal(0, stick.vertical);
		Do("click SpeedLift");
		Assert.True(stick.buttonDown);
		Do("click SpeedControl");
		Assert.False(stick.buttonDown);
	}
}
