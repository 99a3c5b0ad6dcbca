/*
 * Measures the round-trip time to the game server while the avatar is in the arena, and flags the
 * connection as bad above 350 ms. Update sends a ping every two seconds through the avatar's
 * server object, and Pong records the elapsed time when the reply arrives. While a reply is
 * pending, Value grows with the wait, so a late reply still raises the flag.
 */
using System;
using App.Game.Arena.Model;
using UnityEngine;


namespace App.Net
{
	public class Pinger
	{
		public static int Value { get; private set; } = 0;
		
		
        public static bool IsConnectionBad
        {
            get => isConnectionBad ?? false;
            private set
            {
                // Because the flag starts as null, the first assignment always notifies, even when
                // it is false.
                if (isConnectionBad != value || isConnectionBad == null)
                {
                    isConnectionBad = value;
                    onConnectionBad(value);
                }
            }
        }


        public static AvatarModel Avatar {get; set;}


		static public event Action<bool> WhenConnectionBad
		{
			add
			{
				onConnectionBad += value;
				// A new subscriber is called at once with the current state, which is false before
				// any measurement.
				value(IsConnectionBad);
			}
			remove => onConnectionBad -= value;
		}
		static event Action<bool> onConnectionBad = bad => {};


        const float PERIOD_UPDATE_PING = 2f;
        const int PERIOD_UPDATE_CONNECTION_MODEL = 0;
        const int LATENCY_MAX = 350;


        static float timePingNext  = PERIOD_UPDATE_PING;
        static float timePingStart = PERIOD_UPDATE_PING;
        static bool  isPongWaiting = false;
        static bool? isConnectionBad = null;

        
        

        public static void Ping()
        {
            // Outside the arena nothing is sent and timePingNext stays unchanged, so each later
            // Update tries again.
            if (Avatar.InArena)
            {
                timePingStart = Time.realtimeSinceStartup;
                timePingNext  = timePingStart + PERIOD_UPDATE_PING;
                isPongWaiting = true;

                Avatar.ServerAvatar.baseMB.ping();
            }
        }

        public static void Pong()
        {
            isPongWaiting = false;
            Value = Mathf.RoundToInt(1000 * ( Time.realtimeSinceStartup - timePingStart ));
            IsConnectionBad = Value > LATENCY_MAX;
        }

        public static void Reset()
        {
            isPongWaiting = false;
            Value = 0;
            timePingStart = Time.realtimeSinceStartup;
        }

        public static void Update()
        {
            if (Time.realtimeSinceStartup > timePingNext)
            {
                Ping();
            }

            if (isPongWaiting)
            {
                Value = Mathf.Max(Value, Mathf.RoundToInt(1000 * (Time.realtimeSinceStartup - timePingStart)));
                if (Value > LATENCY_MAX)
                {
                    IsConnectionBad = true;
                }
            }
        }
    }
}
