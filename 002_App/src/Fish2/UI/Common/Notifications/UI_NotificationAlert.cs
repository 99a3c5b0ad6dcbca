using UnityEngine;

namespace Fish2.UI.Common.Notifications
{
    /// <summary>
    /// Popup for an alert of UI_ModelAlerts: the text is the localised "NOTIFICATION_ALERT_{type}".
    /// </summary>
    public class UI_NotificationAlert : Base.UI_Notification
    {
        public new const string PrefabName = "UI.Notification.Alert";

        [SerializeField]
        private UILabel text;

        public void MountModel(ushort type)
        {
            text.text = Language.Get(string.Format("NOTIFICATION_ALERT_{0}", type));
        }

        public static UI_NotificationAlert Create(Transform targetDestination, ushort type)
        {
            UI_NotificationAlert notification = Spawn<UI_NotificationAlert>(PrefabName, targetDestination);
            notification.MountModel(type);
            return notification;
        }
    }
}
