/*
 * Tracks an event moment as a UTC DateTime offset from the Unix epoch and measures it against an
 * estimated server clock. The server clock is static and shared by every instance.
 * UpdateServerTime anchors it to the login time in the stats, and ServerUtcNow adds the local time
 * elapsed since then. Before any anchor exists, it falls back to the local UTC clock.
 */
using System;

namespace UI.Model.Common
{
    public class UI_ModelTime
    {
        public event Action<UI_ModelTime> OnTimeUpdatedEvent;

        public event Action<UI_ModelTime> WhenTimeUpdatedEvent
        {
            add
            {
                OnTimeUpdatedEvent += value;
                value(this);
            }
            remove { OnTimeUpdatedEvent -= value; }
        }

        private DateTime serverUtcTimeToEvent;

        private static DateTime cUtcTimeStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static DateTime unityUtcTimeOnGameStart = default(DateTime);
        private static DateTime serverUtcTimeOnGameStart = default(DateTime);
        private static uint lastLoginUnixTime = 0;

        /// <summary>
        /// Ignores null stats and any login time not newer than the last one applied, so repeated
        /// or older snapshots do not re-anchor the clock; a LoginUnixTime of 0 is therefore never
        /// applied.
        /// </summary>
        public static void UpdateServerTime(PData.Stats stats)
        {
            if (stats == null || stats.LoginUnixTime <= lastLoginUnixTime)
                return;

            unityUtcTimeOnGameStart = DateTime.UtcNow;
            serverUtcTimeOnGameStart = cUtcTimeStart + new TimeSpan(0, 0, (int)stats.LoginUnixTime);
            lastLoginUnixTime = stats.LoginUnixTime;
        }

        /// <summary>
        /// The arguments are an offset from the Unix epoch, not from now. The event fires only if
        /// the resulting moment differs from the previous one.
        /// </summary>
        public void UpdateTime(int days, int hours, int minutes, int seconds)
        {
            var prevTime = serverUtcTimeToEvent;
            serverUtcTimeToEvent = cUtcTimeStart + new TimeSpan(days, hours, minutes, seconds);
            if (prevTime != serverUtcTimeToEvent && OnTimeUpdatedEvent != null)
                OnTimeUpdatedEvent(this);
        }

        public TimeSpan RemainingTime
        {
            get
            {
                var result = serverUtcTimeToEvent - ServerUtcNow;
                if (result < TimeSpan.Zero)
                    return TimeSpan.Zero;
                return result;
            }
        }

        public bool IsTimeCome
        {
            get { return serverUtcTimeToEvent - ServerUtcNow <= TimeSpan.Zero; }
        }

        public static bool IsServerTimeInited
        {
            get { return unityUtcTimeOnGameStart != default(DateTime); }
        }

        public static DateTime ServerUtcNow
        {
            // Example: login at Unix 1000, recorded when the local clock read L; at L plus 5 s,
            // this returns epoch plus 1005 s.
            get { return IsServerTimeInited ? serverUtcTimeOnGameStart + (DateTime.UtcNow - unityUtcTimeOnGameStart) : DateTime.UtcNow; }
        }

        /// <summary>
        /// Диапазон серверного времени, прошедшего с начала эпохи Unix
        /// </summary>
        public static TimeSpan UtcSpanFromStart
        {
            get { return ServerUtcNow - cUtcTimeStart; }
        }

        /// <summary>
        /// Adds the seconds to the stored moment and returns how much of that still lies ahead of
        /// server time, clamped at zero.
        /// </summary>
        public TimeSpan GetCooldownTime(int seconds)
        {
            var cooldown = serverUtcTimeToEvent + new TimeSpan(0, 0, seconds);
            var timeSpan = cooldown - ServerUtcNow;
            if (timeSpan < TimeSpan.Zero)
                timeSpan = TimeSpan.Zero;
            return timeSpan;
        }
    }
}
