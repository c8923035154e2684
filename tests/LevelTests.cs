using UnityEngine;
using Xunit;

/// <summary>
/// The HUD, timed level loads, the bosses' death sequences, lives, spawning and scrolling.
/// </summary>
public class LevelTests : SceneTest
{
	static void EmptyLevels()
	{
		foreach (string level in new[] { "Level 1", "Level 2", "Level 3", "Level 4", "End" })
			Host.AddLevel(level, () => { });
	}

	static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	[Fact]
	public void HudShowsLivesAndScore()
	{
		StartMenu.playerLives = 3;
		StartMenu.playerScore = 1200;
		Levels.Register();
		Host.LoadLevel("Level 2");
		Host.Frame();
		Assert.Equal("x 3", Text("LivesText"));
		Assert.Equal("1200", Text("ScoreNumber"));
	}

	[Fact]
	public void TimersLoadTheNextLevel()
	{
		EmptyLevels();
		Host.LoadLevel("Level 1");
		LevelTransition transition = Make("Transition").AddComponent<LevelTransition>();
		transition.timeToNextLevel = 0.5f;
		Host.Frame(24);
		Assert.Equal("Level 1", Host.levelName);
		Host.Frame();
		Assert.Equal("Level 2", Host.levelName);

		Make("Loader").AddComponent<LevelLoadVar>().loadLevel = "Level 3";
		Host.Frame(749);
		Assert.Equal("Level 2", Host.levelName);
		Host.Frame();
		Assert.Equal("Level 3", Host.levelName);
	}

	[Fact]
	public void BossPartsExplodeInTurnThenTheNextLevelLoads()
	{
		EmptyLevels();
		Host.LoadLevel("Level 3");
		for (int i = 1; i <= 5; i++)
			Make("Snake Body " + i);
		SnakeLevelLoad snake = Make("Snake Death").AddComponent<SnakeLevelLoad>();
		snake.deathExplosion = Host.Prefab("Explosion");
		snake.loadLevel = "Level 4";
		Host.Frame(50);
		Assert.Null(GameObject.Find("Snake Body 1"));
		Assert.Single(Named("Explosion(Clone)"));
		Assert.NotNull(GameObject.Find("Snake Body 2"));
		Host.Frame(200);
		Assert.Null(GameObject.Find("Snake Body 5"));
		Assert.Equal(5, Named("Explosion(Clone)").Length);
		Host.Frame(500);
		Assert.Equal("Level 4", Host.levelName);

		string[] parts = { "Goat Head", "Goat Body", "Eye Beam L", "Goat Lower L Leg", "Goat Upper R Leg", "Goat 2nd Upper L Leg" };
		foreach (string part in parts)
			Make(part);
		GoatLoadLevel goat = Make("Goat Death").AddComponent<GoatLoadLevel>();
		goat.deathExplosion = Host.Prefab("Explosion");
		Host.Frame();
		// Head, body and eye beams go at once; only head and body explode.
		Assert.Null(GameObject.Find("Eye Beam L"));
		Assert.Equal(2, Named("Explosion(Clone)").Length);
		Assert.NotNull(GameObject.Find("Goat Lower L Leg"));
		Host.Frame(250);
		Assert.Null(GameObject.Find("Goat 2nd Upper L Leg"));
		Assert.Equal(5, Named("Explosion(Clone)").Length);
		Host.Frame(500);
		Assert.Equal("End", Host.levelName);
	}

	[Fact]
	public void ALifeIsLostAndTheLevelReloadsUntilNoneAreLeft()
	{
		int loads = 0;
		Host.AddLevel("Level 1", () => { });
		Host.AddLevel("Level 2", () => loads++);
		Host.LoadLevel("Level 2");
		Make("Reloader").AddComponent<LevelReloader>();
		Host.Frame();
		Assert.Equal(4, StartMenu.playerLives);
		Host.Frame(299);
		Assert.Equal(1, loads);
		Host.Frame(2);
		Assert.Equal(2, loads);
		Assert.Null(GameObject.Find("Reloader"));
		Assert.Equal(4, StartMenu.playerLives);

		StartMenu.playerLives = 1;
		StartMenu.playerScore = 700;
		Make("Reloader").AddComponent<LevelReloader>().timeToReload = 0.1f;
		Host.Frame(10);
		Assert.Equal(3, loads);
		Assert.Equal(5, StartMenu.playerLives);
		Assert.Equal(0, StartMenu.playerScore);
	}

	[Fact]
	public void EnemiesSpawnOnceAndLeaveThePlayfieldAndTheBackgroundScrolls()
	{
		SingleEnemySpawner spawner = Make("Spawner", 2, 3).AddComponent<SingleEnemySpawner>();
		spawner.enemy = Host.Prefab("Shark");
		spawner.timeToSpawn = 0.5f;
		spawner.relativePosition = new Vector3(0, 1, 0);
		Make("Left", -8.1f).AddComponent<Despawner>();
		Make("Top", 0, 4.1f).AddComponent<Despawner>();
		Make("Inside", 7.9f, -3.9f).AddComponent<Despawner>();
		Make("Sunk", 0, -4.6f).AddComponent<EnemyDespawner>();
		Make("Afloat", 0, -4.4f).AddComponent<EnemyDespawner>();
		Transform ground = Make("Ground").AddComponent<Scroller>().transform;
		LoopingScroller sky = Make("Sky", 0, -29.9f).AddComponent<LoopingScroller>();
		sky.scrollSpeed = -10;
		Host.Frame(24);
		Assert.Empty(Named("Shark(Clone)"));
		Assert.Null(GameObject.Find("Left"));
		Assert.Null(GameObject.Find("Top"));
		Assert.Null(GameObject.Find("Sunk"));
		Assert.NotNull(GameObject.Find("Inside"));
		Assert.NotNull(GameObject.Find("Afloat"));
		Assert.Equal(30.1f - 10 * 0.48f, sky.transform.position.y, 3);
		Host.Frame(100);
		Near(2, 4, Assert.Single(Named("Shark(Clone)")).transform.position);
		Assert.Equal(-0.25f * 2.48f, ground.position.y, 3);
	}
}
