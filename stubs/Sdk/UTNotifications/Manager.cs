// Stand-in for the UTNotifications plugin's manager (UTNotifications; not the plugin): keeps scheduled
// local notifications in memory (nothing is shown), has no push provider, so no registration id is sent,
// and no notification is received or clicked.
using System.Collections.Generic;

namespace UTNotifications
{
    public class ReceivedNotification
    {
        public ReceivedNotification(string title, string text, int id, IDictionary<string, string> userData) { this.title = title; this.text = text; this.id = id; this.userData = userData; }
        public readonly string title;
        public readonly string text;
        public readonly int id;
        public readonly IDictionary<string, string> userData;
    }

    public class Manager
    {
        public delegate void OnSendRegistrationIdHandler(string providerName, string registrationId);
        public delegate void OnNotificationClickedHandler(ReceivedNotification notification);
        public delegate void OnNotificationsReceivedHandler(IList<ReceivedNotification> receivedNotifications);

        static readonly Manager instance = new Manager();
        // Pending local notifications by id (their times are not kept: nothing is ever shown).
        readonly Dictionary<int, ReceivedNotification> scheduled = new Dictionary<int, ReceivedNotification>();
        bool enabled = true, initialized;
        int badge;

        public static Manager Instance { get { return instance; } }

        public event OnSendRegistrationIdHandler OnSendRegistrationId;
        public event OnNotificationClickedHandler OnNotificationClicked;
        public event OnNotificationsReceivedHandler OnNotificationsReceived;

        public bool Initialize(bool willHandleReceivedNotifications, int startId = 0, bool incrementalId = false)
        {
            initialized = true;
            return true;
        }

        public void SetNotificationsEnabled(bool enabled) { this.enabled = enabled; }

        public void ScheduleNotification(int triggerInSeconds, string title, string text, int id, IDictionary<string, string> userData = null, string notificationProfile = null, int badgeNumber = -1)
        {
            ScheduleNotificationRepeating(triggerInSeconds, 0, title, text, id, userData, notificationProfile, badgeNumber);
        }

        public void ScheduleNotificationRepeating(int firstTriggerInSeconds, int intervalSeconds, string title, string text, int id, IDictionary<string, string> userData = null, string notificationProfile = null, int badgeNumber = -1)
        {
            if (!initialized || !enabled) return;
            scheduled[id] = new ReceivedNotification(title, text, id, userData);
        }

        public void CancelAllNotifications() { scheduled.Clear(); }

        public void SetBadge(int badgeNumber) { badge = badgeNumber; }
    }
}
