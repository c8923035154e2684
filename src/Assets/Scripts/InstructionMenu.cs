/*
 * Shows the control instructions in a box with buttons to start the first level or go back to the
 * start menu.
 */
#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class InstructionMenu : Menu
{
	protected override void Start()
	{
		controlNames = new string[] {"Start Game", "Back"};
		base.Start();
	}
	
	/// <summary>
	/// Unmatched names are logged, and no scene loads.
	/// </summary>
	protected override void HandleButtonAction(string buttonName)
	{
		if (buttonName == controlNames[0])
		{
			Application.LoadLevel("Level 1");
		}
		else if (buttonName == controlNames[1])
		{
			Application.LoadLevel("Start Menu");
		}
		else
		{
			Debug.LogError("Unknown button name " + buttonName);
		}
	}
	
	protected override void OnGUI()
	{
		// The layout uses fractions of the screen: the box spans 10% to 60% of the height, and the
		// buttons start at 70% and 80%, each one twelfth tall and 80% wide.
		GUI.skin = customSkin;
		GUI.Box(new Rect(Screen.width/10, Screen.height/10, Screen.width * 4/5, Screen.height/2), "Keyboard:\nPlayer 1: WASD or arrow keys to move\nPlayer 2: IJKL to shoot\n\nGamepads:\nPlayer 1: Left analog stick on gamepad 1 to move\nPlayer 2: Left analog stick on gamepad 2 or right analog stick on gamepad 1 to shoot");
		DoButton(new Rect(Screen.width/10, Screen.height*7/10, Screen.width*4/5, Screen.height/12), controlNames[0], controlNames[0]);
		DoButton(new Rect(Screen.width/10, Screen.height*4/5, Screen.width*4/5, Screen.height/12), controlNames[1], controlNames[1]);
		base.OnGUI();
	}
}
