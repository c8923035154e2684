// The start: does Unity's part for the game's scripts, on the engine stand-in (stubs/UnityEngine). It
// builds each level's objects with the real scripts, runs a frame for each line of input and prints what
// a player would see. Its levels stand in for the game's scenes; they are not a rebuild of them.
//
// Input, one line a frame: a key pressed in that frame (Return, Escape), an axis held from then on
// (Player 1 Vertical Keys=-1), a click (click X Y), or wait N for N frames with no new input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Levels.Register();
Host.LoadLevel("Start Menu");
string shown = null, line;
Show();
while (!Host.quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Trim().Split(' ');
	int frames = 1;
	if (words[0] == "wait")
		frames = int.Parse(words[1]);
	else if (words[0] == "click")
		Host.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
	else if (line.Contains('='))
		Host.SetAxis(line.Split('=')[0].Trim(), float.Parse(line.Split('=')[1], CultureInfo.InvariantCulture));
	else if (Enum.TryParse(line.Trim(), out KeyCode key))
		Host.Press(key);
	Host.Frame(frames);
	Console.WriteLine("# " + line);
	Show();
}
if (Host.quit)
	Console.WriteLine("The game quit.");

// Prints what a player would see: the level's name when it changes, what OnGUI drew, and the play scene's state.
void Show()
{
	if (Host.levelName != shown)
	{
		// Show the new level's first frame.
		Host.Frame();
		Console.WriteLine("== " + (shown = Host.levelName));
	}
	foreach (DrawnControl control in Host.drawn)
		Console.WriteLine(control.kind == "box" ? control.text
			: $"{(control.name == Host.focused ? ">" : " ")} [{control.text}] at {control.rect.x},{control.rect.y} size {control.rect.width}x{control.rect.height}");
	GameObject score = GameObject.Find("ScoreNumber");
	if (score != null)
	{
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		Console.WriteLine((player != null ? $"player at {player.transform.position}, health {player.GetComponent<PlayerHealth>().health}" : "player gone")
			+ $"; enemies {Host.objects.Count(g => g.layer == 10)}; bullets {Host.objects.Count(g => g.layer == 8 || g.layer == 9)}"
			+ $"; score {score.GetComponent<GUIText>().text}; lives {GameObject.Find("LivesText").GetComponent<GUIText>().text}");
	}
}

/// <summary>
/// The levels that the scripts load, in build order, each built from the real scripts.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		Host.AddLevel("Start Menu", () => Menu<StartMenu>());
		foreach (string level in new[] { "Level 1", "Level 2", "Level 3", "Level 4" })
			Host.AddLevel(level, Play);
		Host.AddLevel("Instructions", () => Menu<InstructionMenu>());
		Host.AddLevel("Credits", () => Menu<CreditMenu>());
		Host.AddLevel("End", () => Menu<EndMenu>());
	}

	static void Menu<T>() where T : Menu
	{
		new GameObject("Menu").AddComponent<T>().customSkin = new GUISkin();
	}

	/// <summary>
	/// One small play scene: the player below, one enemy above that fires down, the score, the lives and the pause menu.
	/// </summary>
	static void Play()
	{
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.transform.position = new Vector3(0, -2, 0);
		player.AddComponent<Rigidbody>().useGravity = false;
		player.AddComponent<PlayerInput>();
		player.AddComponent<PlayerGunInput>().GetComponent<Gun>().bulletPrefab = Bullet("Player Bullet", 8);
		GameObject explosion = Host.Prefab("Explosion");
		explosion.AddComponent<LevelReloader>();
		player.AddComponent<PlayerHealth>().deathExplosion = explosion;
		player.AddComponent<Invincibility>();
		player.AddComponent<MeshRenderer>();
		player.AddComponent<Collider>();

		GameObject enemy = new GameObject("Enemy") { layer = 10 };
		enemy.transform.position = new Vector3(0, 2, 0);
		enemy.AddComponent<EnemyHealth>();
		enemy.AddComponent<Damage>();
		enemy.AddComponent<Collider>();
		enemy.AddComponent<Gun>().bulletPrefab = Bullet("Enemy Bullet", 9);
		enemy.AddComponent<GunFiring>();

		GameObject score = new GameObject("ScoreNumber");
		score.AddComponent<GUIText>();
		score.AddComponent<ScoreInit>();
		GameObject lives = new GameObject("LivesText");
		lives.AddComponent<GUIText>();
		lives.AddComponent<SetLives>();
		Menu<PauseMenu>();
	}

	static GameObject Bullet(string name, int layer)
	{
		GameObject bullet = Host.Prefab(name);
		bullet.layer = layer;
		bullet.AddComponent<SimpleBulletMover>().rigidbody.useGravity = false;
		bullet.AddComponent<Damage>();
		bullet.AddComponent<Collider>();
		bullet.AddComponent<Despawner>();
		return bullet;
	}
}
