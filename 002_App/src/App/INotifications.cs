/*
 * Local notification contract. It schedules one-off or repeating notifications by delay in
 * seconds, can cancel them all, and delivers a token string through WhenToken.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace App
{
	public interface INotifications
	{
		event Action<string> WhenToken;
		bool IsInitialized { get; }
		void Configurate();
		void Initialize();
		void Shedule(string eventType, int eventTypeId, int triggerInSeconds, string title, string text, Dictionary<string, string> userData = null);
		void SheduleRepeating(string eventType, int eventTypeId, int firtsInSeconds, int intervalInSeconds, string title, string text, Dictionary<string, string> userData = null);
		void CancelAll();
		void Update();
	}
}
