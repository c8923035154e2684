/*
 * Sorts Application.platform into a Mac family and a Windows family, counting the editor, the
 * standalone player and the web or dashboard players. Any other platform returns false from both,
 * so callers skip their platform-specific joystick buttons there.
 */
using UnityEngine;

public class PlatformUtils {
    public static bool IsMac() {
        return Application.platform == RuntimePlatform.OSXEditor ||
            Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.OSXDashboardPlayer ||
            Application.platform == RuntimePlatform.OSXWebPlayer;
    }

    public static bool IsWindows() {
        return Application.platform == RuntimePlatform.WindowsPlayer ||
            Application.platform == RuntimePlatform.WindowsEditor ||
            Application.platform == RuntimePlatform.WindowsWebPlayer;
    }
}
