/*
 * Drives the Fish scene through Play's commands and checks the results on the fish, its rigidbody
 * and its simulator. The first test runs one continuous timeline, so each block starts from the
 * state the previous block left: steering, swimming, the water-top gravity toggle, the attack and
 * eating. The other two tests check a prey object's heading and position after one second, and
 * that physical cubes fill a five-by-five grid.
 */
using UnityEngine;
using Xunit;
using static Play;

public class FishTests
{
	[Fact]
	public void J25_FishSteersSwimsDivesBitesAndEats()
	{
		Start("Fish");
		Transform fish = Get("Fish").transform;
		Rigidbody body = Part<Rigidbody>("Fish");
		FishSimulator simulator = Part<FishSimulator>("Fish");
		// With W and D held for half a second, yaw and roll both end between 10 and 20 degrees.
		// After the keys are released, a further half-second leaves the angles exactly equal, so
		// turning stops with the keys.
		Do("key W down", "key D down", "wait 0.5", "key W up", "key D up");
		Vector3 turned = fish.eulerAngles;
		Assert.InRange(turned.y, 10, 20);
		Assert.InRange(turned.z, 10, 20);
		Do("wait 0.5");
		Assert.Equal(turned, fish.eulerAngles);

		// Holding UpArrow for 1.1 seconds reaches speed 5, adding Space raises it to 7.5, and
		// releasing both returns it to exactly zero.
		Do("key UpArrow down", "wait 1.1");
		Assert.Equal(5, body.velocity.magnitude, 3);
		Do("key Space down", "wait 0.6");
		Assert.Equal(7.5f, body.velocity.magnitude, 3);
		Do("key Space up", "key UpArrow up", "wait 1.1");
		Assert.Equal(0, body.velocity.magnitude);

		// The same message is sent with S held and then released, so the gravity flag it sets
		// follows S.
		Do("key S down", "key UpArrow down", "send Fish TestPlayerStateOnWaterTopCollission");
		Assert.False(body.useGravity);
		Do("key S up", "send Fish TestPlayerStateOnWaterTopCollission", "key UpArrow up");
		Assert.True(body.useGravity);

		Do("click Attack", "wait 0.5", "click Attack", "wait 0.6");
		Assert.False(Part<Animator>("Fish").GetBool("Attack"));
		Assert.False(simulator.IsInvoking("DoneManualAttack"));

		// An unknown name gets a non-empty answer, so Program.Run is called directly; Do would
		// fail on any answer.
		Assert.Equal("no active object Nobody", Program.Run("send Fish EatPrey Nobody"));
		Assert.True(Shown("Attack"));
		// Starting from 50 health, eating Prey and Cube gives about 10 health. Prey is parented to
		// Mouth at 0.8 scale, Cube stays free, and Prey disappears between 1.9 and 2.1 seconds
		// later while health slips about 0.2.
		Do("set Fish FishSimulator CurrentHealth 50", "send Fish EatPrey Prey", "send Fish EatPrey Cube");
		Assert.True(Get("Prey").transform.parent == Get("Mouth").transform);
		Assert.Equal(fish.position, Get("Mouth").transform.position);
		Assert.Equal(0.8f, Get("Prey").transform.localScale.x, 3);
		Assert.Null(Get("Cube").transform.parent);
		Assert.InRange(simulator.CurrentHealth, 59.9f, 60);
		Assert.False(Shown("Attack"));
		Do("wait 1.9");
		Assert.NotNull(Get("Prey"));
		Do("wait 0.2");
		Assert.Null(Get("Prey"));
		Assert.InRange(simulator.CurrentHealth, 59.7f, 59.8f);
		Do("set Fish FishSimulator CurrentHealth 95", "send Fish EatPrey Cube");
		Assert.InRange(simulator.CurrentHealth, 99.99f, 100);
	}

	[Fact]
	public void J26_PreyFishSwimsAlongItsRightAxisAndYaws()
	{
		Start("Fish");
		Do("wait 1");
		Transform prey = Get("Prey").transform;
		Assert.Equal(30, prey.eulerAngles.y, 0);
		Assert.True(prey.position.x > 11 && prey.position.z < 10);
	}

	[Fact]
	public void J27_WallOfTwentyFiveCubes()
	{
		Start("Fish");
		Do("wait 0.1");
		// Each cube's x and y, truncated to int, index the grid, so every cell holding exactly one
		// cube means 25 cubes at positions 0 to 4 on both axes.
		int[,] wall = new int[5, 5];
		foreach (GameObject go in Engine.objects) {
			if (go.name == "Cube" && go.GetComponent<Rigidbody>() && go.GetComponent<Collider>()) {
				wall[(int)go.transform.position.x, (int)go.transform.position.y]++;
			}
		}
		foreach (int cubes in wall) {
			Assert.Equal(1, cubes);
		}
	}
}
