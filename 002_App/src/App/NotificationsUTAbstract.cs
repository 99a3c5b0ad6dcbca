using System;
using System.Collections;
using System.Collections.Generic;
using Firebase.Messaging;
using UnityEngine;
using UTNotifications;

namespace App
{
	public abstract class NotificationsUTAbstract : INotifications
	{

		const bool ENABLED_HANDLE_RECEIVED_NOTIFICATIONS =  false;
		const bool ENABLED_HANDLE_CLICKED_NOTIFICATIONS = false;

		protected NotificationsUTAbstract()
		{
		}

		protected Manager Provider { get { return Manager.Instance; } }


		event Action<string> onToken;
		public event Action<string> WhenToken
		{
			add
			{
				onToken += value;
				if (!string.IsNullOrEmpty(DeviceToken))
				{
					value.Invoke(DeviceToken);
				}
			}
			remove
			{
				onToken -= value;
			}
		}

		protected string deviceToken = string.Empty;

		public string DeviceToken
		{
			get
			{
				return deviceToken;
			}
			protected set
			{
				if (!string.IsNullOrEmpty(value))
				{
					deviceToken = value;
					if (onToken != null)
					{
						onToken(deviceToken);
					}
				}
			}
		}

		public bool IsInitialized { get; private set; }



		public virtual void Configurate()
		{
			RegisterEvents();
			Provider.SetNotificationsEnabled(true);
		}

		void RegisterEvents()
		{
			Provider.OnSendRegistrationId += OnRegistrationId;
		}


		void UnRegisterEvents()
		{
			Provider.OnNotificationClicked -= OnClicked;
			Provider.OnSendRegistrationId -= OnRegistrationId;
			Provider.OnNotificationsReceived -= OnReceived;
		}


		public virtual void Update()
		{
		}

		#region Notificators handlers

		protected virtual void OnRegistrationId(string providerName, string registrationId)
		{
		}

		protected virtual void OnReceived(IList<ReceivedNotification> receivedNotifications)
		{
		}

		protected virtual void OnClicked(ReceivedNotification notification)
		{
			if (notification.userData != null && notification.userData.ContainsKey("event_type"))
			{
				var eventType = notification.userData["event_type"];
				switch (eventType)
				{
					default:
#if UNITY_EDITOR
						Debug.LogWarning("OnReceived with  event_type:" + eventType);
#endif
						break;
				}
			}
		}

		#endregion

		public virtual void Initialize()
		{
			Provider.Initialize(false, 0, false);
			CancelAll();
			IsInitialized = true;
		}


		public void CancelAll()
		{
			Provider.CancelAllNotifications();
			Provider.SetBadge(0);
		}

		public virtual void Shedule(string eventType, int eventTypeId, int triggerInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{
		}

		public virtual void SheduleRepeating(string eventType, int eventTypeId, int firstTriggerInSeconds, int repeatingInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{
		}
	}

	public class NotificationsUTAndroid : NotificationsUTAbstract
	{

		public NotificationsUTAndroid()
		{
		}

		public override void Configurate()
		{
			base.Configurate();
			AppFirebase.WhenDeviceToken += OnFirebaseMessagingDeviceToken;
		}

		void OnFirebaseMessagingDeviceToken(string token)
		{
			AppFirebase.WhenDeviceToken -= OnFirebaseMessagingDeviceToken;
			DeviceToken = token;
		}

		public override void Shedule(string eventType, int eventTypeId, int triggerInSeconds, string title,  string text, Dictionary<string, string> userData = null)
		{
			base.Shedule(eventType, eventTypeId, triggerInSeconds, title, text, userData);
			if (userData == null)
			{
				userData = new Dictionary<string, string>();
			}
			userData.Add("event_type", eventType);
			Provider.ScheduleNotification(triggerInSeconds, title, text, eventTypeId, userData, "notification_profile_evnenex", 1);
		}

		public override void SheduleRepeating(string eventType, int eventTypeId, int firstTriggerInSeconds, int intervalInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{
			base.SheduleRepeating(eventType, eventTypeId, firstTriggerInSeconds, intervalInSeconds, title, text, userData);
			if (userData == null)
			{
				userData = new Dictionary<string, string>();
			}
			userData.Add("event_type", eventType);
			Provider.ScheduleNotificationRepeating(firstTriggerInSeconds, intervalInSeconds, title, text, eventTypeId, userData, "notification_profile_evnenex", 1);
		}
	}
	public class NotificationsUTIPhone : NotificationsUTAbstract
	{

		public NotificationsUTIPhone()
		{
		}

		public override void Configurate()
		{
			base.Configurate();
		}

		public override void Update()
		{
		}

		public override void Shedule(string eventType, int eventTypeId, int triggerInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{
			base.Shedule(eventType, eventTypeId, triggerInSeconds, title, text, userData);
			if (userData == null)
			{
				userData = new Dictionary<string, string>();
			}
			userData.Add("event_type", eventType);
			title = string.Empty;
			Provider.ScheduleNotification(triggerInSeconds, title, text, eventTypeId, userData, "notification_profile_evnenex", 1);
		}

		public override void SheduleRepeating(string eventType, int eventTypeId, int firstTriggerInSeconds, int intervalInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{
			base.SheduleRepeating(eventType, eventTypeId, firstTriggerInSeconds, intervalInSeconds, title, text, userData);
			if (userData == null)
			{
				userData = new Dictionary<string, string>();
			}
			userData.Add("event_type", eventType);
			title = string.Empty;
			Provider.ScheduleNotificationRepeating(firstTriggerInSeconds, intervalInSeconds, title, text, eventTypeId, userData, "notification_profile_evnenex", 1);
		}
	}

	public class NotificationsUndefined : INotifications
	{
		#region INotificator implementation

		public NotificationsUndefined()
		{
		}


		public event Action<string> WhenToken;

		public bool IsInitialized
		{
			get;
			private set;
		}

		public void Configurate()
		{
		}

		public void Initialize()
		{
		}

		public void Shedule(string eventType, int eventTypeId, int triggerInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{
		}

		public void SheduleRepeating(string eventType, int eventTypeId, int firtsInSeconds, int intervalInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{
		}

		public void CancelAll()
		{
		}
		public void Update()
		{
		}


		#endregion
	}
}
