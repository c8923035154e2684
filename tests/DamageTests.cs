using UnityEngine;
using Xunit;

/// <summary>
/// Bullets and enemies hurt what they meet, through Damage, EnemyHealth and PlayerHealth.
/// </summary>
public class DamageTests : SceneTest
{
	static GameObject Hit(int layer, float x = 0)
	{
		GameObject hit = Make("Hit", x, 0, layer);
		hit.AddComponent<Damage>();
		hit.AddComponent<Collider>();
		return hit;
	}

	[Fact]
	public void PlayerBulletsHurtEnemiesWhoExplodeForScore()
	{
		Make("ScoreNumber").AddComponent<GUIText>();
		StartMenu.playerScore = 50;
		GameObject enemy = Make("Enemy", 0, 0, 10);
		EnemyHealth health = enemy.AddComponent<EnemyHealth>();
		health.maxHealth = 2;
		health.deathExplosion = Host.Prefab("Explosion");
		enemy.AddComponent<Collider>();
		Host.Frame();

		GameObject enemyBullet = Hit(9);
		Host.Frame();
		Assert.True(enemyBullet != null);
		Assert.Equal(2, health.health);

		GameObject bullet = Hit(8);
		Host.Frame();
		Assert.True(bullet == null);
		Assert.Equal(1, health.health);
		Assert.Equal(50, StartMenu.playerScore);

		Hit(8);
		Host.Frame();
		Assert.True(enemy == null);
		Assert.Single(Named("Explosion(Clone)"));
		Assert.Equal(250, StartMenu.playerScore);
		Assert.Equal("250", GameObject.Find("ScoreNumber").GetComponent<GUIText>().text);
	}

	[Fact]
	public void EnemiesAndTheirBulletsHurtThePlayerWhoBlinksAndHeartsGoOut()
	{
		GameObject player = Make("Player");
		player.tag = "Player";
		player.AddComponent<PlayerHealth>().deathExplosion = Host.Prefab("Explosion");
		Invincibility invincibility = player.AddComponent<Invincibility>();
		invincibility.invincibilityDuration = 0.2f;
		MeshRenderer look = player.AddComponent<MeshRenderer>();
		player.AddComponent<Collider>();
		GUITexture[] hearts = new GUITexture[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject heart = Make("Heart");
			hearts[i] = heart.AddComponent<GUITexture>();
			heart.AddComponent<HeartOnOff>().threshold = i + 1;
			hearts[i].enabled = false;
		}
		Host.Frame();
		Assert.All(hearts, heart => Assert.True(heart.enabled));

		GameObject bullet = Hit(9);
		Host.Frame();
		Assert.True(bullet == null);
		Assert.Equal(2, player.GetComponent<PlayerHealth>().health);
		Assert.True(invincibility.invincible);
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(hearts, h => h.enabled));

		// While invincible the player blinks and nothing hurts it; a bullet that stays hits after.
		GameObject second = Hit(9);
		bool blinked = false;
		for (int i = 0; i < 9; i++)
		{
			Host.Frame();
			blinked |= !look.enabled;
		}
		Assert.True(blinked);
		Assert.True(second != null);
		Assert.Equal(2, player.GetComponent<PlayerHealth>().health);
		Host.Frame(2);
		Assert.True(second == null);
		Assert.Equal(1, player.GetComponent<PlayerHealth>().health);

		// An enemy hurts without being destroyed; at 0 health the player explodes and every heart goes out.
		GameObject enemy = Hit(10);
		Host.Frame(15);
		Assert.True(enemy != null);
		Assert.True(player == null);
		Assert.Single(Named("Explosion(Clone)"));
		Assert.All(hearts, heart => Assert.False(heart.enabled));
	}
}
