// Stand-in for the AndroidNativeFunctions plugin's native alert (not the plugin). It sits in the game
// assembly because its callback takes the game's own DialogInterface. There is no screen, so the alert
// stays open and no button is ever pressed.
using UnityEngine.Events;

public class AndroidNativeFunctions
{
    public static void ShowAlert(string message, string title, string positiveButton, string negativeButton, string neutralButton, UnityAction<DialogInterface> callback)
    {
    }
}
