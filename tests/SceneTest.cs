using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine and fresh game statics, and builds its scene from the real scripts.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		// Reset the engine first so no object, input or drawing from an earlier test survives.
		Host.Reset();
		// Game statics outlive the engine reset; the level text expects a score of zero and five
		// lives.
		StartMenu.playerScore = 0;
		StartMenu.playerLives = 5;
	}

	protected static GameObject Make(string name, float x = 0, float y = 0, int layer = 0)
	{
		GameObject g = new GameObject(name) { layer = layer };
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// Loads a level and runs its first frame.
	/// </summary>
	protected static void Show(string level)
	{
		Host.LoadLevel(level);
		Host.Frame();
	}

	protected static void Press(KeyCode key)
	{
		Host.Press(key);
		Host.Frame();
	}

	protected static GameObject BulletPrefab(int layer = 8)
	{
		GameObject bullet = Host.Prefab("Bullet");
		bullet.layer = layer;
		// Without gravity the mover's velocity stays as fired, so BulletVelocities reads the
		// launch values.
		bullet.AddComponent<SimpleBulletMover>().rigidbody.useGravity = false;
		bullet.AddComponent<Damage>();
		bullet.AddComponent<Collider>();
		return bullet;
	}

	protected static GameObject[] Named(string name)
	{
		return Host.objects.Where(g => g.name == name).ToArray();
	}

	protected static Vector3[] BulletVelocities()
	{
		return Named("Bullet(Clone)").Select(b => b.GetComponent<SimpleBulletMover>().velocity).ToArray();
	}

	protected static string[] Buttons()
	{
		return Host.drawn.Where(c => c.kind == "button").Select(c => c.text).ToArray();
	}

	/// <summary>
	/// Clicks the middle of the button that the last frame drew with this text, and runs the frame.
	/// </summary>
	protected static void ClickButton(string text)
	{
		// Single fails the test when no button, or more than one, carries this text.
		Rect r = Host.drawn.Single(c => c.kind == "button" && c.text == text).rect;
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
		Host.Frame();
	}

	protected static void Near(float x, float y, Vector3 actual, int digits = 2)
	{
		Assert.Equal(x, actual.x, digits);
		Assert.Equal(y, actual.y, digits);
	}
}
