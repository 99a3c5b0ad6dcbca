/*
 * Static facade that forwards every call to one INotifications implementation. That implementation
 * starts as NotificationsUndefined and is replaced through LinkWith. Schedule, cancel and update
 * calls are dropped while it reports not initialized. NotificationsUndefined never sets
 * IsInitialized, so these calls do nothing until a real implementation is linked and initialized.
 */
using System;
using System.Collections.Generic;

namespace App
{
	public class Notifications
	{
		private static INotifications instance = new NotificationsUndefined();

		public Notifications()
		{
		}

		public static bool IsInitialized
		{
			get
			{
				return instance.IsInitialized;
			}
		}

		/// <summary>
		/// Handlers attach to whichever implementation is current at that moment, so a later
		/// LinkWith leaves them on the old one.
		/// </summary>
		public static event Action<string> WhenToken
		{
			add
			{
				instance.WhenToken += value;
			}

			remove
			{
				instance.WhenToken -= value;
			}
		}


		public static void LinkWith(INotifications notificator)
		{
			instance = notificator;
		}

		public static void Configurate()
		{
			instance.Configurate();
		}

		public static void Initialize()
		{
			instance.Initialize();
		}

		public static void Shedule(string eventType, int eventTypeId, int triggerInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{
			if (!IsInitialized)
			{
				return;
			}
			instance.Shedule(eventType, eventTypeId, triggerInSeconds, title, text, userData);
		}

		public static void SheduleRepeating(string eventType, int eventTypeId, int triggerInSeconds, int intervalInSeconds, string title, string text, Dictionary<string, string> userData = null)
		{

			if (!IsInitialized)
			{
				return;
			}
			instance.SheduleRepeating(eventType, eventTypeId, triggerInSeconds, intervalInSeconds, title, text, userData);
		}



		public static void CancelAll()
		{
			if (!IsInitialized)
			{
				return;
			}
			instance.CancelAll();
		}

		public static void Update()
		{
			if (!IsInitialized)
			{
				return;
			}
			instance.Update();
		}
	}
}
