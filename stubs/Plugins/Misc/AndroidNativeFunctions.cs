// Stand-in for the AndroidNativeFunctions plugin's native alert (not the plugin). It sits in the game
// assembly because its callback takes the game's own DialogInterface. There is no screen, so the alert
// stays open until a test's own TestPress call answers it with a button.
using UnityEngine.Events;

public class AndroidNativeFunctions
{
    static UnityAction<DialogInterface> open;

    public static void ShowAlert(string message, string title, string positiveButton, string negativeButton, string neutralButton, UnityAction<DialogInterface> callback)
    {
        open = callback;
    }

    /// <summary>Test hook: presses a button of the open alert, which closes it.</summary>
    public static void TestPress(DialogInterface button)
    {
        var callback = open;
        open = null;
        if (callback != null) callback(button);
    }
}
