/*
 * Drives each menu level through the engine host: a level is loaded with Show, then keys are
 * pressed, an axis is tapped or a drawn button is clicked, and the test checks the drawn buttons,
 * the focused button, the loaded level's name, the quit flag and Time.timeScale. Every helper runs
 * at least one frame after its input, so the assertions read what that frame produced.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The start, instructions, credits, end and pause menus, as the start registers their levels.
/// </summary>
public class MenuTests : SceneTest
{
	public MenuTests()
	{
		// C# runs the SceneTest constructor first, so the levels are registered after Host.Reset
		// and the reset does not clear them.
		Levels.Register();
	}

	/// <summary>
	/// Holds the axis for one frame, then releases it for one frame, so each call is a single tap
	/// that moves focus one step. Negative input moves down the list and positive moves up.
	/// </summary>
	void Scroll(float input)
	{
		Host.SetAxis("Player 1 Vertical Keys", input);
		Host.Frame();
		Host.SetAxis("Player 1 Vertical Keys", 0);
		Host.Frame();
	}

	[Fact]
	public void StartMenuButtonsLoadTheirLevelsAndQuit()
	{
		Show("Start Menu");
		Assert.Equal(new[] { "Start", "Level Select", "Instructions", "Credits", "Quit" }, Buttons());
		// Focus starts on the first button, so Return activates Start, which loads Level 1.
		Assert.Equal("Start", Host.focused);
		Press(KeyCode.Return);
		Assert.Equal("Level 1", Host.levelName);

		Show("Start Menu");
		ClickButton("Level Select");
		// One more frame so the level-select buttons are drawn before Buttons reads Host.drawn.
		Host.Frame();
		Assert.Equal(new[] { "Level 1", "Level 2", "Level 3", "Level 4", "Back" }, Buttons());
		Assert.Equal("Level 1", Host.focused);
		Scroll(-1);
		Scroll(-1);
		Scroll(-1);
		// Three downward taps move focus from Level 1 to Level 4.
		Assert.Equal("Level 4", Host.focused);
		Press(KeyCode.Return);
		Assert.Equal("Level 4", Host.levelName);

		Show("Start Menu");
		ClickButton("Level Select");
		Host.Frame();
		ClickButton("Back");
		Host.Frame();
		// Back restores the start menu's five buttons, with Quit again in fifth place.
		Assert.Equal("Quit", Buttons()[4]);
		ClickButton("Instructions");
		Assert.Equal("Instructions", Host.levelName);

		Show("Start Menu");
		ClickButton("Credits");
		Assert.Equal("Credits", Host.levelName);

		Show("Start Menu");
		Assert.False(Host.quit);
		ClickButton("Quit");
		Assert.True(Host.quit);
	}

	[Fact]
	public void FocusWrapsAndMovesOncePerCooldownWhileHeld()
	{
		Show("Start Menu");
		// Tapping up from the first button wraps focus to the last, and tapping down from the last
		// wraps back to the first.
		Scroll(1);
		Assert.Equal("Quit", Host.focused);
		Scroll(-1);
		Assert.Equal("Start", Host.focused);

		// Small input moves nothing; the joystick axis counts with the keys.
		Host.SetAxis("Player 1 Vertical Joystick", -0.5f);
		Host.Frame(20);
		// A half-strength axis held for 20 frames stays below the threshold and moves nothing.
		Assert.Equal("Start", Host.focused);
		Host.SetAxis("Player 1 Vertical Joystick", -1);
		Host.Frame(5);
		Assert.Equal("Level Select", Host.focused);
		// A full-strength axis held down moves one step within 5 frames, then only one more step
		// over the next 10 frames, because focus moves once per cooldown while the axis is held.
		Host.Frame(10);
		Assert.Equal("Instructions", Host.focused);
	}

	[Fact]
	public void JoystickButtonActsOnlyOnItsPlatform()
	{
		Show("Start Menu");
		Press(KeyCode.JoystickButton0);
		// On the default platform, joystick button 0 does nothing. On Windows the same button
		// activates the focused Start.
		Assert.Equal("Start Menu", Host.levelName);
		Host.SetPlatform(RuntimePlatform.WindowsPlayer);
		Press(KeyCode.JoystickButton0);
		Assert.Equal("Level 1", Host.levelName);

		Host.LoadLevel("Start Menu");
		Host.SetPlatform(RuntimePlatform.OSXPlayer);
		Host.Frame();
		// On macOS, button 0 is ignored and button 16 acts instead.
		Press(KeyCode.JoystickButton0);
		Assert.Equal("Start Menu", Host.levelName);
		Press(KeyCode.JoystickButton16);
		Assert.Equal("Level 1", Host.levelName);
	}

	[Theory]
	[InlineData("Instructions", "Player 1: WASD or arrow keys to move", "Start Game", "Back")]
	[InlineData("Credits", "Programming - ", "Start Game", "Back")]
	[InlineData("End", "You win!", "Replay", "Main Menu")]
	public void ScreenShowsItsTextAndItsButtonsLoadLevels(string level, string text, string first, string second)
	{
		Show(level);
		// The screen's text is the first control drawn, before its two buttons.
		Assert.Contains(text, Host.drawn[0].text);
		Assert.Equal(new[] { first, second }, Buttons());
		ClickButton(second);
		Assert.Equal("Start Menu", Host.levelName);

		Show(level);
		Press(KeyCode.Return);
		Assert.Equal("Level 1", Host.levelName);
	}

	[Fact]
	public void EscapePausesTimeUntilContinueOrMainMenu()
	{
		Host.LoadLevel("Level 1");
		Host.Frame(20);
		// During play nothing is drawn, and Return does not leave the level.
		Assert.Empty(Host.drawn);
		Press(KeyCode.Return);
		Assert.Equal("Level 1", Host.levelName);

		Press(KeyCode.Escape);
		Assert.Equal("Paused", Host.drawn[0].text);
		Assert.Equal(new[] { "Continue", "Main Menu" }, Buttons());
		// Pausing sets timeScale to 0, so an enemy bullet that exists after the first 20 frames
		// stays where it is for 10 more frames.
		Assert.Equal(0, Time.timeScale);
		Vector3 bullet = GameObject.Find("Enemy Bullet(Clone)").transform.position;
		Host.Frame(10);
		Assert.Equal(bullet, GameObject.Find("Enemy Bullet(Clone)").transform.position);

		Press(KeyCode.Escape);
		Assert.Empty(Host.drawn);
		Assert.Equal(1, Time.timeScale);

		Press(KeyCode.Escape);
		ClickButton("Continue");
		Assert.Equal(1, Time.timeScale);

		Press(KeyCode.Escape);
		// In the pause menu, one tap down moves focus from Continue to Main Menu, and choosing it
		// also restores timeScale to 1.
		Scroll(-1);
		Assert.Equal("Main Menu", Host.focused);
		Press(KeyCode.Return);
		Assert.Equal("Start Menu", Host.levelName);
		Assert.Equal(1, Time.timeScale);
	}
}
