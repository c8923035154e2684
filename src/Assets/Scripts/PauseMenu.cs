/*
 * Builds a pause overlay on the shared Menu. The Escape key or a platform-specific joystick button
 * toggles pausing, which sets Time.timeScale to 0 or 1. While paused, it draws a Paused box with
 * Continue and Main Menu buttons. Confirms and navigation still reach HandleButtonAction during
 * play, but they are ignored there unless the game is paused.
 */
using UnityEngine;

public class PauseMenu : Menu {
    private bool isPaused;

	protected override void Start () {
        controlNames = new string[] { "Continue", "Main Menu" };
        base.Start();
	}

    protected override void Update() {
        if(Input.GetKeyDown(KeyCode.Escape) ||
           (PlatformUtils.IsWindows() && Input.GetKeyDown(KeyCode.JoystickButton7)) ||
           (PlatformUtils.IsMac() && Input.GetKeyDown(KeyCode.JoystickButton9))) {
            SetPaused(!isPaused);
        }

        base.Update();
    }

	protected override void HandleButtonAction(string buttonName) {
        if(isPaused) {
            if(buttonName == controlNames[0]) {
                SetPaused(false);
            } else if(buttonName == controlNames[1]) {
                // Time scale is restored before the load because it carries over between scenes,
                // and the start menu would otherwise begin frozen.
                SetPaused(false);
                Application.LoadLevel("Start Menu");
            } else {
                Debug.LogError("Unknown button name " + buttonName);
            }
        }
	}

    private void SetPaused(bool pause) {
        if(pause) {
            isPaused = true;
            Time.timeScale = 0;
            // Focus returns to Continue on every pause, so the first confirm resumes play.
            focusedControl = 0;
        } else {
            isPaused = false;
            Time.timeScale = 1;
        }
    }

    protected override void OnGUI() {
        GUI.skin = customSkin;
        int oldFontSize = customSkin.box.fontSize;
        // The enlarged box font is set back to its old size at the end of OnGUI, so the change
        // does not stay in the skin for other GUI drawing.
        customSkin.box.fontSize = 200;
        
        if(isPaused) {
            // The layout scales with the screen. At 1920x1080 the box is (192, 108, 1536, 540),
            // and the buttons are 90 tall at y 756 and 864.
            GUI.Box(new Rect(Screen.width/10, Screen.height/10,
                        Screen.width*4/5, Screen.height/2), "Paused");
            DoButton(new Rect(Screen.width/10, Screen.height*7/10,
                        Screen.width*4/5, Screen.height/12),
                        controlNames[0], controlNames[0]);
            DoButton(new Rect(Screen.width/10, Screen.height*4/5,
                        Screen.width*4/5, Screen.height/12),
                        controlNames[1], controlNames[1]);
        }
        
        base.OnGUI();
        customSkin.box.fontSize = oldFontSize;
    }

}
