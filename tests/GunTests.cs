using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The guns' bullet patterns, and what makes the enemies' guns fire.
/// </summary>
public class GunTests : SceneTest
{
	/// <summary>
	/// Fires a gun of this kind once, downwards, and returns the velocities of the bullets it made.
	/// </summary>
	Vector3[] Fire<T>(Action<T> setup = null, int frames = 2) where T : Gun
	{
		GameObject g = Make("Gun", 1, 2);
		T gun = g.AddComponent<T>();
		gun.bulletPrefab = BulletPrefab(9);
		gun.cooldown = 0;
		setup?.Invoke(gun);
		Host.Frame();
		gun.Fire(new Vector2(0, -5));
		Host.Frame(frames);
		return BulletVelocities();
	}

	static void Pattern(Vector3[] velocities, params float[] xy)
	{
		Assert.Equal(xy.Length / 2, velocities.Length);
		for (int i = 0; i < velocities.Length; i++)
			Near(xy[2 * i], xy[2 * i + 1], velocities[i]);
	}

	[Fact]
	public void EachGunFiresItsOwnPattern()
	{
		Pattern(Fire<Gun>(), 0, -5);
		Host.Reset();
		Pattern(Fire<SpreadGun>(), -3.536f, -3.536f, 0, -5, 3.536f, -3.536f);
		Host.Reset();
		Pattern(Fire<ParallelGun>(), 0, -5, 0, -5);
		Assert.Equal(new[] { 0.5f, 1.5f }, Named("Bullet(Clone)").Select(b => b.transform.position.x));
		Host.Reset();
		// CircleGun runs Gun's Start, which resets the firing velocity.
		Pattern(Fire<CircleGun>(gun => { gun.numBullets = 4; gun.firingVelocity = new Vector2(9, 9); }), 0.2f, -5, 0, -4.8f, -0.2f, -5, 0, -5.2f);
		Host.Reset();
		Pattern(Fire<ConfigurableSpreadGun>(gun => { gun.numberOfBullets = 3; gun.spreadRange = 90; }), -3.536f, -3.536f, 0, -5, 3.536f, -3.536f);
		Host.Reset();
		Pattern(Fire<MirrorSpreadGun>(gun => { gun.numberOfBullets = 2; gun.spreadRange = 90; }), 3.536f, -3.536f, 3.536f, 3.536f, -3.536f, 3.536f, -3.536f, -3.536f);
		Host.Reset();
		// An arc: one bullet a step once arcCooldown has passed, then a pause, then the next arc.
		Pattern(Fire<ConfigurableArcGun>(gun => { gun.numberOfBullets = 3; gun.spreadRange = 90; gun.arcCooldown = 0.1f; }, 8), -3.536f, -3.536f, 0, -5, 3.536f, -3.536f);
		Host.Frame(5);
		Assert.Equal(3, BulletVelocities().Length);
		Host.Frame();
		Assert.Equal(4, BulletVelocities().Length);
		Host.Reset();
		// A laser: a bullet a step for laserDuration, then none.
		Vector3[] laser = Fire<LaserGun>(gun => gun.laserDuration = 0.1f, 20);
		Assert.Equal(6, laser.Length);
		Assert.All(laser, v => Near(0, -5, v));
	}

	[Fact]
	public void GunFiringFiresConstantlyAtTheGunsCooldown()
	{
		GameObject enemy = Make("Enemy");
		enemy.AddComponent<Gun>().bulletPrefab = BulletPrefab(9);
		enemy.AddComponent<GunFiring>();
		Host.Frame(14);
		Assert.Equal(new Vector3[] { new Vector3(0, -5, 0) }, BulletVelocities());
		Host.Frame(13 * 3);
		Assert.Equal(4, BulletVelocities().Length);
	}

	[Fact]
	public void BurstFiringAlternatesBurstsAndPauses()
	{
		GameObject enemy = Make("Enemy");
		enemy.AddComponent<BurstFiring>();
		enemy.GetComponent<Gun>().bulletPrefab = BulletPrefab(9);
		enemy.GetComponent<Gun>().cooldown = 0;
		enemy.GetComponent<BurstFiring>().burstLength = 0.1f;
		enemy.GetComponent<BurstFiring>().pauseLength = 0.1f;
		int[] counts = new int[20];
		for (int i = 0; i < counts.Length; i++)
		{
			Host.Frame();
			counts[i] = BulletVelocities().Length;
		}
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 1, 2, 3, 4, 5, 5, 5, 5, 5, 5, 6, 7, 8, 9 }, counts);
		Assert.All(BulletVelocities(), v => Near(0, -5, v));
	}

	[Fact]
	public void PlayerTargetingAimsAtThePlayerUntilItIsGone()
	{
		GameObject player = Make("Player", 3, -2);
		player.tag = "Player";
		GameObject enemy = Make("Enemy", 0, 2);
		enemy.AddComponent<PlayerTargeting>();
		enemy.GetComponent<Gun>().bulletPrefab = BulletPrefab(9);
		Host.Frame(14);
		Near(3, -4, Assert.Single(BulletVelocities()));
		player.transform.position = new Vector3(-2, 2, 0);
		Host.Frame(13);
		Near(-5, 0, BulletVelocities()[1]);

		// The shot already asked for still goes; then no more.
		UnityEngine.Object.Destroy(player);
		Host.Frame(50);
		int fired = BulletVelocities().Length;
		Host.Frame(50);
		Assert.Equal(fired, BulletVelocities().Length);
	}

	[Fact]
	public void SnakeHeadOpensItsMouthToFireVolleys()
	{
		GameObject head = Make("Snake Head");
		Collider mouth = head.AddComponent<Collider>();
		MeshRenderer look = head.AddComponent<MeshRenderer>();
		MirrorSpreadGun gun = head.AddComponent<MirrorSpreadGun>();
		gun.bulletPrefab = BulletPrefab(9);
		gun.numberOfBullets = 2;
		gun.cooldown = 0;
		SnakeShooter shooter = head.AddComponent<SnakeShooter>();
		shooter.closedHeadMaterial = new Material("closed");
		shooter.openHeadMaterial = new Material("open");
		shooter.idleDuration = 0.5f;
		shooter.shootingDuration = 0.3f;

		Host.Frame(24);
		Assert.False(mouth.enabled);
		Assert.Equal("closed", look.material.name);
		Assert.Empty(BulletVelocities());
		Host.Frame(3);
		Assert.True(mouth.enabled);
		Assert.Equal("open", look.material.name);
		Assert.Equal(4, BulletVelocities().Length);
		Host.Frame(14);
		Assert.Equal(12, BulletVelocities().Length);
		Assert.False(mouth.enabled);
		Host.Frame(20);
		Assert.Equal(12, BulletVelocities().Length);
	}

	[Fact]
	public void GoatShooterShootsNothingAsWritten()
	{
		GameObject goat = Make("Goat Head");
		goat.AddComponent<Gun>().bulletPrefab = BulletPrefab(9);
		GoatShooter shooter = goat.AddComponent<GoatShooter>();
		Host.Frame();
		shooter.Shoot();
		Host.Frame(100);
		Assert.Empty(BulletVelocities());
	}
}
