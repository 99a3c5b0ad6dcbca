namespace App
{
    /// <summary>
    /// The iOS notifications that AppConfigurator picks under UNITY_IOS: the UTNotifications iPhone
    /// implementation.
    /// </summary>
    public class NotificationsUTIOS : NotificationsUTIPhone
    {
    }
}
