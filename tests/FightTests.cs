/*
 * Checks the fight loop of each level through the static Play helpers: the objective panel, level
 * setup, enemy counts, pausing, completing and failing, hits and the combo finisher. Each test
 * starts a level and drives it with Do's text commands. Timings are checked by waiting just short
 * of a change and then just past it. The assertions read shown objects, texts, bar values,
 * animator flags, Time.timeScale, PlayerPrefs and logged ad messages.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;
using static Play;

public class FightTests
{
	/// <summary>
	/// This text must match the Objective text of level 7 exactly.
	/// </summary>
	const string Level7Objective = "Snatch car from the lady wandering in city. Drive that car and go to the nearest bank for your next mission";

	[Fact]
	public void J7_ObjectiveOfTheLevelShowsUntilReady()
	{
		StartLevel(7);
		Assert.Equal(Level7Objective, TextOf("Objective"));
		Assert.True(Shown("ObjectivePanel"));
		Do("click Ready");
		Assert.False(Shown("ObjectivePanel"));
	}

	[Fact]
	public void J8_LevelSetupKeepsOnlyItsItemAndPlacesTheRobot()
	{
		StartLevel(8);
		Do("wait 0.1");
		Assert.Equal("2", TextOf("EnemiesLeft"));
		Assert.Equal("/2", TextOf("EnemiesTotal"));
		Assert.True(Shown("ShopsMap"));
		Assert.False(Shown("GreenMap"));
		Assert.NotNull(Get("Level8"));
		Assert.Null(Get("Level0"));
		// Level 8 keeps only its own level object and map, shows 2 enemies, and places the robot
		// at (800, 0, 0).
		Assert.Equal(new Vector3(800, 0, 0), Get("Robot").transform.position);
		ThirdPersonCharacter robot = Part<ThirdPersonCharacter>("Robot");
		Do("click Punch");
		Assert.True(robot.isPunching);
		Do("click Kick");
		Assert.True(robot.isKicking);
		Do("click Combo");
		Assert.True(robot.isComboKicking);
		// One second after the last click, all three move flags must be cleared.
		Do("wait 1");
		Assert.False(robot.isPunching || robot.isKicking || robot.isComboKicking);
	}

	[Fact]
	public void EveryLevelsTotalFollowsItsCountOfEnemies()
	{
		// Levels 0 to 9 are checked in turn. The enemy count is the number of PlayerHandler
		// components on active objects, which is what the finder returns. That count must equal
		// enemiesCount and the EnemiesTotal text, for example "/2" for two enemies.
		for (int level = 0; level < 10; level++) {
			StartLevel(level);
			int enemies = Object.FindObjectsOfType<PlayerHandler>().Length;
			Assert.Equal(enemies, PlayerPositionManager.enemiesCount);
			Assert.Equal("/" + enemies, TextOf("EnemiesTotal"));
		}
	}

	[Fact]
	public void J9_PauseResumeRestartAndHome()
	{
		StartLevel(0);
		Do("click Ready", "click Pause");
		// Pausing sets timeScale to 0. Both Resume and Restart must put it back to 1.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("PauseMenu"));
		Do("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PauseMenu"));
		Do("click Pause", "click Restart");
		Assert.True(Logged("Ad: game play start"));
		Assert.Equal("GamePlay", Engine.scene);
		Assert.True(Shown("ObjectivePanel"));
		Assert.Equal(1, Time.timeScale);
		Do("click Pause", "click Home");
		Assert.True(Logged("Ad: back to main menu"));
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void J10_LastKillCompletesTheLevelAndNextGoesOn()
	{
		StartLevel(0);
		// These steps bring EnemiesLeft to 0, but the complete menu appears only after one more
		// second of play. It then stops time at 0 and sets levelTwo to 1.
		Do("click Ready", "move Robot 0 0 15", "wait 2", "click Punch", "wait 1", "click Punch", "wait 0.8");
		Assert.Equal("0", TextOf("EnemiesLeft"));
		Assert.False(Shown("CompleteMenu"));
		Do("wait 1");
		Assert.True(Shown("CompleteMenu"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("levelTwo"));
		Assert.True(Logged("Ad: level complete"));
		Do("click Next", "wait 0.5");
		Assert.Equal("GamePlay", Engine.scene);
		Assert.Equal(1, PlayerPositionManager.currentLevel);
		Assert.NotNull(Get("Level1"));
	}

	[Fact]
	public void PastTheLastLevelNextPicksAnyLevel()
	{
		// Next after level 9 goes to the loading scene with a current level somewhere in 0 to 9.
		StartLevel(9);
		Do("send Managers nextLevel");
		Assert.Equal("loading", Engine.scene);
		Assert.InRange(PlayerPositionManager.currentLevel, 0, 9);
	}

	[Fact]
	public void EnemyPunchesFailTheLevel()
	{
		StartLevel(0);
		// After 30 seconds of enemy punches the player's bar must read between 1.3 and 1.9.
		// Another 30 seconds must fail the level.
		Do("click Ready", "wait 30");
		Assert.InRange(BarOf("PlayerBar"), 1.3f, 1.9f);
		Do("wait 30");
		Assert.True(Shown("FailedMenu"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Logged("Ad: level failed"));
	}

	[Fact]
	public void J11_MovesHitEveryEnemyWithinTheirReach()
	{
		StartLevel(0);
		// The enemy's Fill bar is traced step by step, rounded to 3 decimals. A punch at z -6
		// leaves it at 0. A jump hit at z 4 takes it to 0.7. A punch at z 8.5 lands between 0.6
		// and 0.8 seconds, reaching 1.7. Nothing lands for 1.8 seconds after rolling is set, and
		// 0.3 seconds later the bar reaches 2 with the enemy dead.
		Do("move Robot 0 0 -6", "click Punch", "wait 1");
		Assert.Equal(0, BarOf("Fill"));
		Do("move Robot 0 0 4", "send Robot JumpHitOnEnemy");
		Assert.Equal(0.7f, BarOf("Fill"), 3);
		Do("move Robot 0 0 8.5", "click Punch", "wait 0.6");
		Assert.Equal(0.7f, BarOf("Fill"), 3);
		Do("wait 0.2");
		Assert.Equal(1.7f, BarOf("Fill"), 3);
		Do("wait 0.2", "set Robot ThirdPersonCharacter isRolling true", "wait 1.8");
		Assert.Equal(1.7f, BarOf("Fill"), 3);
		Do("wait 0.3");
		Assert.Equal(2, BarOf("Fill"));
		Assert.True(Part<Animator>("Enemy0_0").GetBool("isDead"));
		Assert.Equal("1", TextOf("EnemiesLeft"));
		// The dead enemy stays shown for 3.6 seconds and is gone by 4.0.
		Do("wait 3.6");
		Assert.True(Shown("Enemy0_0"));
		Do("wait 0.4");
		Assert.False(Shown("Enemy0_0"));
	}

	[Fact]
	public void J12_NearEnemiesChaseAndPunchUnlessTheRobotMoves()
	{
		StartLevel(0);
		Do("wait 0.1");
		// Enemy0_0 is tagged Enemy and Enemy0_1 is not.
		Assert.Equal("Enemy", Get("Enemy0_0").tag);
		Assert.True(Shown("Enemy0_0") && Get("Enemy0_0").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("Untagged", Get("Enemy0_1").tag);
		Do("wait 3");
		// With precision 1 the z position must round to 1.0. After 3 seconds the enemy has closed
		// in and is punching.
		Assert.Equal(1, Get("Enemy0_0").transform.position.z, 1);
		Assert.True(Part<Animator>("Enemy0_0").GetBool("isPunching"));
		float bar = BarOf("PlayerBar");
		// A punch from the robot stops the enemy's punching, and the player's bar does not drop
		// over that half second.
		Do("click Punch", "wait 0.5");
		Assert.Equal(bar, BarOf("PlayerBar"));
		Assert.False(Part<Animator>("Enemy0_0").GetBool("isPunching"));
		// Rolling disables the enemy's agent. The enemy holds at z about 1 for 2.5 seconds; within
		// one more second the agent is enabled again and the enemy has moved past z 0 toward the
		// robot.
		Do("wait 0.5", "set Robot ThirdPersonCharacter isRolling true");
		Assert.False(Part<NavMeshAgent>("Enemy0_0").enabled);
		Do("move Robot 0 0 -5", "wait 2.5");
		Assert.Equal(1, Get("Enemy0_0").transform.position.z, 1);
		Do("wait 1");
		Assert.True(Part<NavMeshAgent>("Enemy0_0").enabled);
		Assert.True(Get("Enemy0_0").transform.position.z < 0);
	}

	[Fact]
	public void J13_ComboFinisherRemovesTheChosenEnemy()
	{
		StartLevel(0);
		Do("move Robot 0 0 -6");
		// Sixty-six sends of the combo message are not enough for the reaction. The 67th brings
		// ComboBar to at least 2 and starts it.
		for (int i = 0; i < 66; i++) {
			Do("send Robot KiDramaAeYaar");
		}
		Assert.False(Part<Animator>("Enemy0_0").GetBool("IsComboReaction"));
		Do("send Robot KiDramaAeYaar");
		Assert.True(BarOf("ComboBar") >= 2);
		Assert.True(Part<Animator>("Enemy0_0").GetBool("IsComboReaction"));
		// The chosen enemy is still shown after 9.8 seconds and gone by 10.1, while Enemy0_1
		// stays.
		Do("wait 9.8");
		Assert.True(Shown("Enemy0_0"));
		Do("wait 0.3");
		Assert.False(Shown("Enemy0_0"));
		Assert.True(Shown("Enemy0_1"));
	}
}
