/*
 * Runs the title screen on top of Menu, using two button lists: the main list and the level-select
 * list. The levelSelectScreen flag chooses which list is shown. Update reselects the active list
 * before the base navigation runs, and HandleButtonAction maps each button name to a scene load,
 * quitting or a switch of lists. The class also holds the static score and lives that the reload
 * and HUD scripts read and change.
 */
using UnityEngine;

public class StartMenu : Menu {
    /// <summary>
    /// These fields are static, so they persist across scene loads. LevelReloader takes one life
    /// per reload and restores 5 lives and a score of 0 once lives reach zero.
    /// </summary>
    public static int playerScore = 0, playerLives = 5;
    private bool levelSelectScreen;
	private string[] mainMenuControlNames = { "Start",
												"Level Select",
												"Instructions",
												"Credits",
												"Quit" };
    private string[] levelSelectControlNames = { "Level 1",
													"Level 2",
													"Level 3",
													"Level 4",
													"Back" };
    

	protected override void Start() {
        levelSelectScreen = false;
        controlNames = levelSelectScreen ? levelSelectControlNames : mainMenuControlNames;
		base.Start();
	}

    protected override void Update() {
        // Refreshing the list every frame makes a screen switch made in HandleButtonAction apply
        // to keyboard navigation on the next Update.
        controlNames = levelSelectScreen ? levelSelectControlNames : mainMenuControlNames;
        base.Update();
    }

    protected override void HandleButtonAction(string buttonName) {
        // Names are matched against both lists whatever screen is showing. The names are all
        // distinct, so each one maps to a single action.
        if(buttonName == mainMenuControlNames[0]) {
            Application.LoadLevel("Level 1");
        } else if(buttonName == mainMenuControlNames[1]) {
            levelSelectScreen = true;
            // Both lists have five entries, so the old index would stay valid but would point at
            // an unrelated button. Resetting focus selects the first entry of the new list.
            focusedControl = 0;
        } else if(buttonName == mainMenuControlNames[2]) {
            Application.LoadLevel("Instructions");
        } else if(buttonName == mainMenuControlNames[3]) {
            Application.LoadLevel("Credits");
        } else if(buttonName == mainMenuControlNames[4]) {
            Application.Quit();
        } else if(buttonName == levelSelectControlNames[0]) {
            Application.LoadLevel("Level 1");
        } else if(buttonName == levelSelectControlNames[1]) {
            Application.LoadLevel("Level 2");
        } else if(buttonName == levelSelectControlNames[2]) {
            Application.LoadLevel("Level 3");
        } else if(buttonName == levelSelectControlNames[3]) {
            Application.LoadLevel("Level 4");
        } else if(buttonName == levelSelectControlNames[4]) {
            levelSelectScreen = false;
            focusedControl = 0;
        } else {
            Debug.LogError("Unknown button name " + buttonName);
        }
    }

    protected override void OnGUI() {
        GUI.skin = customSkin;
        
        // The buttons form a column that starts halfway down the screen. Each button is a quarter
        // of the screen wide and 1/12 tall, with a 1/120 gap. At 1280x720 they are 320x60 at x 64,
        // with rows at y 360, 426, 492, 558 and 624.
        int buttonPadding = Screen.width / 20;
        int buttonX = buttonPadding;
        int buttonY = Screen.height / 2;
        int buttonWidth = Screen.width / 4;
        int buttonHeight = Screen.height / 12;
        int buttonSpacing = Screen.height / 120;
        
        if(!levelSelectScreen) {
            for(int i = 0; i < mainMenuControlNames.Length; i++) {
                DoButton(new Rect(buttonX, buttonY, buttonWidth, buttonHeight),
                         mainMenuControlNames[i], mainMenuControlNames[i]);
                buttonY += buttonHeight;
                buttonY += buttonSpacing;
            }
        } else {
            for(int i = 0; i < levelSelectControlNames.Length; i++) {
                DoButton(new Rect(buttonX, buttonY, buttonWidth, buttonHeight),
                         levelSelectControlNames[i], levelSelectControlNames[i]);
                buttonY += buttonHeight;
                buttonY += buttonSpacing;
            }
        }
        

        // Called after the buttons are drawn, so the focused name refers to a control that exists
        // in this GUI pass.
        base.OnGUI();
    }
}
