// A stand-in for the Unity engine: time, input, levels, logging, the screen and the immediate-mode GUI,
// as the game's scripts call them. Not Unity's code; the GUI draws nothing, it records what was drawn
// for the host to read. See README.md.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get { return Host.deltaTime; } }
		/// <summary>
		/// The frames' unscaled time, so that runs repeat exactly.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)Host.realtime; } }
	}

	public enum KeyCode { Return, Escape, JoystickButton0, JoystickButton7, JoystickButton9, JoystickButton16 }

	public static class Input
	{
		public static float GetAxisRaw(string axisName)
		{
			return Host.axes.TryGetValue(axisName, out float value) ? value : 0f;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keysDown.Contains(key);
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor, OSXPlayer, OSXWebPlayer, OSXDashboardPlayer, WindowsPlayer, WindowsEditor, WindowsWebPlayer, LinuxPlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Loads the level at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			LoadLevel(Host.levels.FindIndex(level => level.name == name), name);
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(index, index.ToString());
		}

		static void LoadLevel(int index, string name)
		{
			if (index < 0 || index >= Host.levels.Count)
				Debug.LogError("Level '" + name + "' (" + index + ") couldn't be loaded because it has not been added to the build settings.");
			else
				Host.levelToLoad = index;
		}

		public static void Quit()
		{
			Host.quit = true;
		}
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();
	}

	/// <summary>
	/// A control that OnGUI drew this frame: "box" or "button", its control name, its text and where it is.
	/// </summary>
	public record DrawnControl(string kind, string name, string text, Rect rect);

	public static class GUI
	{
		public static GUISkin skin;
		static string nextControlName;

		public static void Box(Rect position, string text)
		{
			Draw("box", position, text);
		}

		/// <summary>
		/// True in the frame in which the host clicks inside it.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Draw("button", position, text);
			return Host.click.HasValue && position.Contains(Host.click.Value);
		}

		public static void SetNextControlName(string name)
		{
			nextControlName = name;
		}

		public static void FocusControl(string name)
		{
			Host.focused = name;
		}

		static void Draw(string kind, Rect position, string text)
		{
			Host.gui.Add(new DrawnControl(kind, nextControlName, text, position));
			nextControlName = null;
		}
	}
}
