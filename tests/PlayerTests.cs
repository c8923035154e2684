/*
 * Builds a bare player ship with PlayerInput or PlayerGunInput, feeds player 1's or player 2's
 * axes through Host, and runs frames. The tests check the Rigidbody's velocity, or the bullets
 * spawned, whose velocity is read from each clone's SimpleBulletMover. Shooter gives the ship's
 * Gun the bullet prefab from SceneTest.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The player's ship moves and shoots on player 1's and player 2's axes.
/// </summary>
public class PlayerTests : SceneTest
{
	[Fact]
	public void AxesPushTheShipWithClampedForceAndFrictionStopsIt()
	{
		GameObject ship = Make("Player");
		Rigidbody body = ship.AddComponent<Rigidbody>();
		body.useGravity = false;
		ship.AddComponent<PlayerInput>();
		Host.SetAxis("Player 1 Horizontal Keys", 1);
		// 200 frames let the velocity settle where push and friction balance.
		Host.Frame(200);
		// inputForce 20 is clamped to maxForce 10; friction 3 balances it at 10/3.
		Near(10f / 3, 0, body.velocity);
		Assert.True(ship.transform.position.x > 5);

		Host.SetAxis("Player 1 Horizontal Keys", 0);
		Host.SetAxis("Player 1 Vertical Joystick", -1);
		Host.Frame(200);
		Near(0, -10f / 3, body.velocity);

		Host.SetAxis("Player 1 Vertical Joystick", 0);
		Host.Frame(200);
		// With no axis held, friction brings the ship to rest.
		Near(0, 0, body.velocity);
	}

	[Fact]
	public void PusherClampsOnlyForcesAboveMaxForce()
	{
		Pusher pusher = Make("Body").AddComponent<Pusher>();
		pusher.rigidbody.useGravity = false;
		Host.Frame();
		pusher.SetForce(new Vector3(3, 4, 0));
		Host.Frame();
		// Force (3,4) has magnitude 5, below maxForce, so it passes unchanged. Force (30,40) has
		// magnitude 50 and is scaled to length 10 with its direction kept, which gives twice the
		// first velocity: (0.12, 0.16).
		Near(0.06f, 0.08f, pusher.rigidbody.velocity, 4);

		pusher.rigidbody.velocity = Vector3.zero;
		pusher.SetForce(new Vector3(30, 40, 0));
		Host.Frame();
		Near(0.12f, 0.16f, pusher.rigidbody.velocity, 4);
	}

	GameObject Shooter()
	{
		GameObject ship = Make("Player");
		ship.AddComponent<PlayerGunInput>().GetComponent<Gun>().bulletPrefab = BulletPrefab();
		return ship;
	}

	[Fact]
	public void AimedAxesFireAtBulletSpeedNoFasterThanTheCooldown()
	{
		Shooter();
		Host.SetAxis("Player 2 Vertical Keys", 1);
		// No bullet in the first 13 frames, the first bullet on frame 14, and the next one 13
		// frames after that.
		Host.Frame(13);
		Assert.Empty(BulletVelocities());
		Host.Frame();
		Assert.Equal(new Vector3[] { new Vector3(0, 10, 0) }, BulletVelocities());
		Host.Frame(12);
		Assert.Single(BulletVelocities());
		Host.Frame();
		Assert.Equal(2, BulletVelocities().Length);
		Host.Frame(10);
		Assert.True(Named("Bullet(Clone)")[0].transform.position.y > 2);
	}

	/// <summary>
	/// At speed 10, aim (1,1) is inside the range and fires at 45°, giving 7.071 on each axis. Aim
	/// (1,0) and aim (-1,-1) fall outside and fire at the edge 30° above horizontal on their own
	/// side: (±10·cos30°, 10·sin30°) = (±8.660, 5).
	/// </summary>
	[Theory]
	[InlineData("Player 2 Horizontal Keys", "Player 2 Vertical Keys", 1, 1, 7.071f, 7.071f)]
	[InlineData("Player 2 Horizontal Joystick", "Player 2 Vertical Joystick", 1, 0, 8.660f, 5)]
	[InlineData("Player 2 Horizontal Keys", "Player 2 Vertical Keys", -1, -1, -8.660f, 5)]
	public void AimOutsideTheFiringRangeFiresAtItsEdge(string horizontal, string vertical, float x, float y, float vx, float vy)
	{
		Shooter();
		Host.SetAxis(horizontal, x);
		Host.SetAxis(vertical, y);
		Host.Frame(14);
		Near(vx, vy, Assert.Single(BulletVelocities()));
	}

	[Fact]
	public void ShotstickCountsOnlyOnItsPlatform()
	{
		Shooter();
		Host.SetAxis("Player 1 Vertical Shotstick Windows", 1);
		Host.SetAxis("Player 1 Vertical Shotstick Mac", 1);
		Host.Frame(14);
		// On the default platform the shotstick axes fire nothing. Once the platform is Windows, a
		// bullet fires straight up within 2 frames because the cooldown has already run out.
		Assert.Empty(BulletVelocities());
		Host.SetPlatform(RuntimePlatform.WindowsPlayer);
		Host.Frame(2);
		Near(0, 10, Assert.Single(BulletVelocities()));
	}
}
