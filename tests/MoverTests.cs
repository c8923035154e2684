using UnityEngine;
using Xunit;

/// <summary>
/// Each enemy mover's path, and the goat boss's body and legs.
/// </summary>
public class MoverTests : SceneTest
{
	static T Mover<T>(float x, float y) where T : Component
	{
		T mover = Make(typeof(T).Name, x, y).AddComponent<T>();
		if (mover.GetComponent<Rigidbody>() != null)
			mover.GetComponent<Rigidbody>().useGravity = false;
		return mover;
	}

	[Fact]
	public void PathMoversFollowTheirCurves()
	{
		Transform straight = Mover<ChargeStraightDown>(0, 0).transform;
		Transform wavy = Mover<WavyMover>(0, 0).transform;
		Transform figure8 = Mover<Figure8Movement>(3, 0.99f).transform;
		Transform infinity = Mover<InfinityMovement>(1, 2.99f).transform;
		Transform snake = Mover<SnakeTargetMover>(0, 2.5f).transform;
		Transform shark = Mover<SharkPropeller>(0, 0).transform;
		Host.Frame(25);
		Near(0, -1, straight.position);
		Near(2 * Mathf.Sin(-0.96f), -1, wavy.position);
		Near(3, 0.49f, figure8.position);
		Near(0, -1, shark.rotation * Vector3.up);
		Host.Frame(25);
		// Figure 8 and infinity reach their centre lines; the snake target sinks and sways.
		Near(3, 0, figure8.position);
		Near(1, 2, infinity.position);
		Near(2 * Mathf.Sin(Mathf.PI / 4), 2.3f, snake.position);
		Host.Frame(25);
		Near(3, -2, figure8.position);
		Host.Frame(100);
		Near(-3, 2, infinity.position);
		Host.Frame(25);
		Near(0, 2, snake.position);
	}

	[Fact]
	public void ForceMoversPushTowardsOrAwayFromTheirMarks()
	{
		GameObject player = Make("Player", 0, -1);
		player.tag = "Player";
		Make("Repellent", -1, 0).tag = "Enemy Repellent";
		Rigidbody homer = Mover<PlayerHoming>(-2, 3).rigidbody;
		Rigidbody repelled = Mover<Repeller>(0, 0).rigidbody;
		Rigidbody ominous = Mover<OminousMover>(0, 1).rigidbody;
		Rigidbody tail = Mover<Pusher>(0, 5).rigidbody;
		tail.gameObject.AddComponent<SnakeTailIntroMover>();
		Host.Frame(10);
		Assert.True(homer.velocity.x > 0 && homer.velocity.y < 0);
		Assert.True(repelled.velocity.x > 0 && repelled.velocity.y == 0);
		Assert.True(ominous.velocity.y < 0);
		Assert.True(tail.velocity.y < 0);
		Host.Frame(100);
		// Below its threshold the ominous mover drifts to a stop; the tail freezes in place.
		Assert.True(ominous.position.y < 0 && ominous.velocity.magnitude < 0.2f);
		Vector3 frozen = tail.position;
		Host.Frame(10);
		Assert.Equal(frozen, tail.position);
	}

	[Fact]
	public void ChargersDiveThenCharge()
	{
		GameObject player = Make("Player", 0, -1);
		player.tag = "Player";
		ChargeFromBehind behind = Mover<ChargeFromBehind>(1, 0);
		VerticalCharge vertical = Mover<VerticalCharge>(-3, 3);
		vertical.chargeCooldown = 8;
		float lowest = 3, highestAfter = -3;
		for (int i = 0; i < 800; i++)
		{
			Host.Frame();
			lowest = System.Math.Min(lowest, vertical.transform.position.y);
			if (lowest <= -3) highestAfter = System.Math.Max(highestAfter, vertical.transform.position.y);
		}
		// The vertical charger dives to chargeThreshold, then climbs back to hoverThreshold.
		Assert.True(lowest <= -3 && highestAfter >= 3);
		// Behind the player, the charger stops homing, turns and charges where the player was.
		Assert.False(behind.GetComponent<HomingMover>().enabled);
		Vector3 aim = behind.transform.rotation * Vector3.down;
		Vector3 velocity = behind.rigidbody.velocity.normalized;
		Assert.True(velocity.x < 0 && velocity.y > 0);
		Near(velocity.x, velocity.y, aim, 1);
	}

	[Fact]
	public void GoatBobsInAndSwipesEachLegInTurn()
	{
		GameObject goat = Make("Goat Body");
		goat.AddComponent<GoatBodyMover>().rigidbody.useGravity = false;
		GoatLegMover right = Mover<GoatLegMover>(2, 0);
		GoatLegMover left = Mover<GoatLegMover>(-2, 4);
		GoatAttackPattern pattern = goat.AddComponent<GoatAttackPattern>();
		pattern.LegMoverR = right;
		pattern.LegMoverL = left;
		Host.Frame(50);
		Near(0, -0.98f + 1.5f, goat.transform.position);
		Near(2, -0.98f + 1, right.transform.position);
		Host.Frame(200 + 75);
		// Five seconds in, the right leg swipes out and back over three seconds.
		Assert.True(right.transform.position.x < -4);
		Assert.Equal(-2, left.transform.position.x, 3);
		Host.Frame(100);
		Assert.Equal(2, right.transform.position.x, 3);
		// A leg placed higher up still comes down by restYPosition from where it was placed.
		Assert.Equal(4 - 7.778f, left.transform.position.y - Mathf.Sin(Time.realtimeSinceStartup * Mathf.PI / 2), 2);
		Host.Frame(150);
		Assert.True(left.transform.position.x < -8);
		Host.Frame(1000);
		Assert.Equal(-6, goat.transform.position.y - 1.5f * Mathf.Sin(Time.realtimeSinceStartup * Mathf.PI / 2), 2);
	}
}
