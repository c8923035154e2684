/*
 * Shows a credits screen: a text box listing the team and two buttons that load the first level or
 * go back to the start menu.
 */
#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class CreditMenu : Menu
{
	protected override void Start()
	{
		controlNames = new string[] {"Start Game", "Back"};
		base.Start();
	}

	/// <summary>
	/// Index 0 of controlNames loads the first level and index 1 the start menu; any other name is
	/// only logged.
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
		// The box font is set to 30 for the credits text, then restored from tempSize so the
		// change does not stay on the skin.
		int tempSize = customSkin.box.fontSize;
		customSkin.box.fontSize = 30;
		GUI.skin = customSkin;
		GUI.Box(new Rect(Screen.width/10, Screen.height/10, Screen.width * 4/5, Screen.height/2), "Art - Alex Example, Jordan Sample\n\nLevel Design/Creative Director - Casey Demo\n\nProject Manager - Morgan Placeholder\n\nProgramming - Riley Test, Taylor Example, Jamie Sample\n\nMusic - Sam Demo, and from the Newgrounds Audio Portal, composer_one, composer_two, and composer_three");
		DoButton(new Rect(Screen.width/10, Screen.height*7/10, Screen.width*4/5, Screen.height/12), controlNames[0], controlNames[0]);
		DoButton(new Rect(Screen.width/10, Screen.height*4/5, Screen.width*4/5, Screen.height/12), controlNames[1], controlNames[1]);
		customSkin.box.fontSize = tempSize;
		base.OnGUI();
	}
}
