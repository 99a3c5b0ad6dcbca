/*
 * Drives a Spine skeleton for a blob and decides which animation may interrupt another. Play
 * checks each request through CanPlay and Verify. If a continuous animation (death, attack, eat or
 * a turn) is still running, the request is parked in a priority queue instead of cutting that
 * animation off. When Spine reports a completed animation, OnComplete records it as Current, takes
 * the next queued key or falls back to a weighted random pick, and plays it. Once death is playing
 * or finished, every further Play is refused until StateReset clears Current and Playing.
 */
using Common.Logging;
using LoggingPlugin;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logger = Common.Logging.LogToSerializable;
using LogLevel = LoggingPlugin.LogLevel;
using Spine;
using BW.Types;

namespace App.Game.Arena.Animation
{
    public class BlobAnimation : SpineBaseAnimation
    {
        [SerializeField]
        private Transform view;

        private Logger log;
        private bool logging = false;

        /// <summary>
        /// Turn keys. When one of them completes it becomes lookType, so Dequeue drops a queued
        /// turn toward the direction the blob already faces.
        /// </summary>
        public static readonly HashSet<string> LookTypes = new HashSet<string>{ "turn", "turn2" };
        /// <summary>
        /// Keys that lock the blob: while one of them is Current or Playing, Verify rejects every
        /// request.
        /// </summary>
        public static readonly HashSet<string> FinishTypes = new HashSet<string>{ "death" };
        /// <summary>
        /// Keys that may restart over themselves: a second eat request while eat is playing is not
        /// queued.
        /// </summary>
        public static readonly HashSet<string> ImmediatelyTypes = new HashSet<string>{ "eat" };
        /// <summary>
        /// Keys that must run to completion. A request that arrives while one of them plays is
        /// queued instead of played, and starting one of them clears the track first.
        /// </summary>
        public static readonly HashSet<string> СontinuousTypes = new HashSet<string> { "death", "attack", "eat", "turn", "turn2" };
        public static readonly HashSet<string> LoopTypes = new HashSet<string> { "idle" };
        /// <summary>
        /// Queue order, lowest number first. Keys missing from this map get 100 in CheckContinuous,
        /// so they run after every listed key.
        /// </summary>
        public static readonly Dictionary<string, int> PriorityTypes = new Dictionary<string, int> { { "death", 1 }, { "eat", 3 }, { "attack", 2 }, { "turn", 4 }, { "turn2", 4 } };
        /// <summary>
        /// Maps priority to key, and SortedList keeps the keys ascending, so index 0 is the most
        /// urgent entry. There is one entry per priority, so turn and turn2 (both 4) overwrite each
        /// other and only the latest direction survives.
        /// </summary>
        private SortedList queue = new SortedList(5);

        /// <summary>
        /// Key of the last completed turn. It is empty before any turn, and StateReset sets it to
        /// turn2.
        /// </summary>
        private string lookType = string.Empty;
        public string LookType
        {
            get { return lookType; }
        }

        public SortedList Queue
        {
            get { return queue; }
        }

        /// <summary>
        /// Returns false when the request must not start now. loop is true only for idle, and
        /// trackClear is true only for continuous keys. With stateSet the queue check is skipped,
        /// so the request plays whenever Verify passes.
        /// </summary>
        private bool CanPlay(string animationKey, bool stateSet, out bool loop, out bool trackClear, out string animationName)
        {
            string error = string.Empty;
            loop = false;
            trackClear = true;
            if (!Verify(animationKey, out error, out animationName))
            {
                if (logging)
                {
                    log.Log(LogLevel.Info, "[Play Verify:]", string.Format("Time {0} Name {1} Playing {2}  Cause {3}", Time.realtimeSinceStartup, animationKey, Playing, error));
                }
                return false;
            }

            if (!stateSet && CheckContinuous(animationKey, Playing))
            {
                return false;
            }

            loop = LoopTypes.Contains(animationKey);

            trackClear = СontinuousTypes.Contains(animationKey);

            if (logging)
            {
                log.Log(LogLevel.Info, "[Play:]", string.Format("Time {0} Name {1} Current {2}  Immediately {3} Look {4}", Time.realtimeSinceStartup, animationKey, Playing, stateSet, LookType));
            }
            return true;
        }

        private bool Verify(string animationKey, out string error, out string animationName)
        {
            error = string.Empty;
            animationName = string.Empty;
            if (string.IsNullOrEmpty(animationKey))
            {
                error = "animation name is incorrect";
                return false;
            }
             
            // Both fields are checked, so death blocks requests while it plays and also after it
            // has completed.
            if (FinishTypes.Contains(Current)   ||
                 FinishTypes.Contains(Playing) )
            {
                error = "animation state is finished";
                return false;
            }

            if (!ContainsByKey(animationKey, out animationName))
            {
                error = "doesnt contain animation by id " + animationKey;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when animNew was queued and must not play now. Example: attack is playing
        /// and eat is requested; attack is continuous, so eat is stored under priority 3 and waits
        /// until attack completes.
        /// </summary>
        private bool CheckContinuous(string animNew, string animPlaying)
        {

            // The same immediate key was requested again, so it restarts instead of being queued.
            if (animPlaying.Equals(animNew) && ImmediatelyTypes.Contains(animNew))
            {
                return false;
            }

            if (СontinuousTypes.Contains(animPlaying))
            {
                if (logging)
                {
                    log.Log(LogLevel.Info, "[CheckContinuous:]", string.Format("time {0} new {1} playing {2} ", Time.realtimeSinceStartup, animNew, animPlaying));
                }
                int priority = 0;
                PriorityTypes.TryGetValue(animNew, out priority);
                // TryGetValue leaves 0 for unlisted keys; those keys get the lowest urgency, 100.
                if (priority < 1)
                {
                    priority = 100;
                }
                if (!queue.ContainsKey(priority))
                {
                    queue.Add(priority,animNew);
                }
                else
                {
                    queue[priority] = animNew;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps a facing to its turn key: right gives turn and left gives turn2. This method only
        /// logs; the caller, such as Look, plays the key.
        /// </summary>
        public string LookAnimation(bool right)
        {
            if (logging)
            {
                log.Log(LogLevel.Info, "[Look:]", string.Format("Time {0} New[{1}] Current[{2}] ", Time.realtimeSinceStartup, right ? "right" : "left", string.IsNullOrEmpty(LookType) ? "none" : (LookType.Equals("turn")) ? "right" : "left"));
            }
            return (right ? "turn" : "turn2");
        }

        /// <summary>
        /// Removes entries from the front until one differs from lookType, and returns empty if the
        /// queue runs out first. Example: lookType is turn and the queue is {4: turn, 100: idle};
        /// turn is dropped as redundant and idle is returned.
        /// </summary>
        public string Dequeue()
        {
            string anim = string.Empty;
            while (queue.Count > 0 && anim == string.Empty)
            {
                anim = (string)queue.GetByIndex(0);
                queue.RemoveAt(0);
                if (lookType.Equals(anim))
                {
                    anim = string.Empty;
                }
            }

            return anim;
        }

        /// <summary>
        /// Moves the finished animation into Current and clears Playing and Next, so OnComplete can
        /// select a successor. A finished turn also updates lookType.
        /// </summary>
        private void PlayComplete()
        {
            if (logging)
            {
                log.Log(LogLevel.Info, "[OnEnd:]", string.Format("time {0} animation {1}  ", Time.realtimeSinceStartup, Playing));
            }


            if (!string.IsNullOrEmpty(Playing))
            {
                if (LookTypes.Contains(Playing))
                {
                    lookType = Playing;
                }
                Current = Playing;
                Playing = string.Empty;
                Next = string.Empty;
            }
        }

        public void SelectNext()
        {
            Next = Dequeue();
        }

        public override void Play(string animationPlay, bool stateSet = false)
        {
            bool loop, clearTrack;
            string animationName;
            if (CanPlay(animationPlay, stateSet, out loop, out clearTrack, out animationName))
            {
                // stateSet is passed as frameLast, so an immediate request jumps straight to the
                // animation's final pose.
                PlayInternal(animationName, 0, loop, clearTrack, stateSet);
            }

        }

        /// <summary>
        /// With immediately set, the turn bypasses the queue and its end pose shows at once.
        /// </summary>
        public void Look(bool right, bool immediately = false)
        {
            Play(LookAnimation(right), immediately);
        }

        /// <summary>
        /// PlayComplete must clear Playing before Play runs. Otherwise CheckContinuous would still
        /// see the finished continuous animation as playing and queue Next again. If the finished
        /// animation was death, Current becomes death, the Play is refused, and the blob stays on
        /// death.
        /// </summary>
        protected override void OnComplete(Spine.AnimationState state, int trackIndex, int count)
        {

            PlayComplete();
            SelectNext();

            if (string.IsNullOrEmpty(Next))
            {
                Next = RandomByWeight().name;
            }
            Play(Next);
        }

        /// <summary>
        /// Looks the animation up by its Spine name, not by id. Unknown names give 0.
        /// </summary>
        public override float Length(string anim)
        {
            Spine.Animation animationObject = skeleton.state.Data.skeletonData.FindAnimation(anim);
            return animationObject != null ? animationObject.Duration : 0;
        }

        /// <summary>
        /// Clears the tracking fields and the queue so the blob can play again, including after
        /// death. lookType restarts as turn2.
        /// </summary>
        [ContextMenu("State Reset")]
        public override void StateReset()
        {
            Playing = string.Empty;
            Current = string.Empty;

            lookType = "turn2";

            if (log != null)
            {
                log.Dispose();
            }
            if (null != queue)
            {
                queue.Clear();
            }
            base.StateReset();
        }
    }
}
