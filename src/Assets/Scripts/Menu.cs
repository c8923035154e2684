/*
 * Provides keyboard and joystick navigation for menus drawn with Unity's immediate GUI. Subclasses
 * fill controlNames and draw their buttons through DoButton. Update moves focusedControl through
 * that list with a repeat cooldown and sends the focused name to HandleButtonAction on confirm.
 * OnGUI then gives GUI focus to that name. controlNames must be set before Update runs, because
 * Update indexes it without a null check.
 */
using UnityEngine;

public abstract class Menu : MonoBehaviour {
    protected string[] controlNames;
    protected int focusedControl;
    public float scrollingCooldown = .2f;
    public GUISkin customSkin;
    private float timeOfLastScroll;

    protected abstract void HandleButtonAction(string buttonName);

    protected virtual void Start() {
        focusedControl = 0;
    }

    protected virtual void Update() {
        float moveInput = Input.GetAxisRaw("Player 1 Vertical Joystick") +
            Input.GetAxisRaw("Player 1 Vertical Keys");

        // Real time is used rather than scaled time, so scrolling still works while Time.timeScale
        // is 0, as it is in the pause menu.
        if(Time.realtimeSinceStartup >= timeOfLastScroll + scrollingCooldown) {
            if(moveInput < -0.8) {
                focusedControl = (focusedControl + 1) % controlNames.Length;
                timeOfLastScroll = Time.realtimeSinceStartup;
            }
            if(moveInput > 0.8) {
                // Adding Length before the modulo keeps the index non-negative. With two names,
                // moving up from 0 gives (0 - 1 + 2) % 2 = 1, the last entry.
                focusedControl = (focusedControl - 1 + controlNames.Length) % controlNames.Length;
                timeOfLastScroll = Time.realtimeSinceStartup;
            }
        }
        // Releasing the stick backdates the last scroll by one cooldown, so the next push moves
        // focus at once. Holding the stick repeats every scrollingCooldown seconds.
        if(Mathf.Approximately(moveInput, 0f)) {
            timeOfLastScroll = Time.realtimeSinceStartup - scrollingCooldown;
        }

        // The confirm button has a different joystick number on each platform. On platforms that
        // are neither Windows nor Mac, only Return confirms.
        if(Input.GetKeyDown(KeyCode.Return) ||
            (PlatformUtils.IsWindows() && Input.GetKeyDown(KeyCode.JoystickButton0)) ||
            (PlatformUtils.IsMac() && Input.GetKeyDown(KeyCode.JoystickButton16))) {
            HandleButtonAction(controlNames[focusedControl]);
        }
    }

    protected virtual void OnGUI() {
        if(controlNames != null) {
            GUI.FocusControl(controlNames[focusedControl]);
        }
    }

    /// <summary>
    /// Naming the control lets OnGUI focus it by name, and a mouse click reaches the same
    /// HandleButtonAction as a keyboard confirm.
    /// </summary>
    protected void DoButton(Rect position, string name, string text) {
        GUI.SetNextControlName(name);
        if(GUI.Button(position, text)) {
            HandleButtonAction(name);
        }
    }
}
