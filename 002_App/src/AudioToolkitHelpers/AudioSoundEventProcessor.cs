/*
 * Merges bursts of sound requests into one playback. Within a cooldown, Play keeps only the
 * requested event that sits latest in the constructor's list. Update counts time only while an
 * event is pending, plays it once the cooldown is reached, then clears it through Reset.
 */
using System.Collections.Generic;

namespace AudioToolkitHelpers
{
    public class AudioSoundEventProcessor
    {
        public AudioSoundEventProcessor(float cooldown, params string[] events)
        {
            this.cooldown = cooldown;

            prioritizedEventsList.AddRange(events);

            // The empty string is added last, so it has the highest priority, but Update never
            // plays it.
            prioritizedEventsList.Add(string.Empty);
        }

        public void Update(float dt)
        {
            // Time runs only while something is pending, so the cooldown counts from the first
            // accepted request.
            if (currentSelectedEvent == null) return;

            curTime += dt;

            if (curTime >= cooldown && !string.IsNullOrEmpty(currentSelectedEvent))
            {
                AudioController.Play(currentSelectedEvent);

                Reset();
            }
        }

        public void Play(string eventId)
        {
            Play(eventId, false);
        }

        public void Play(string eventId, bool ignorePriority)
        {
            // Repeating the pending event changes nothing.
            if (currentSelectedEvent == eventId)
                return;

            if (!ignorePriority)
            {
                int newIndex = prioritizedEventsList.IndexOf(eventId);
                int oldIndex = prioritizedEventsList.IndexOf(currentSelectedEvent);

                // The initial null has index -1, so any listed event is accepted. Names not in the
                // list also get -1 and are rejected. Example: "c_btn_back" (1) replaces
                // "c_btn_click" (0), but not the other way round.
                if (newIndex <= oldIndex) return;
            }

            currentSelectedEvent = eventId;
        }

        public void Reset()
        {
            currentSelectedEvent = null;
            curTime = 0f;
        }

        private string currentSelectedEvent;
        private float cooldown;
        private float curTime;

        private List<string> prioritizedEventsList = new List<string>();
    }
}
