/*
 * Plays a Spine animation chosen at random by weight when the object becomes visible, and again
 * each time an animation completes, so it cycles without outside input. Play accepts any key that
 * resolves through ContainsByKey, never loops and always clears the track. There is no queue and
 * no locking state.
 */
using Common.Logging;
using LoggingPlugin;
using Spine.Unity;
using UnityEngine;
using Logger = Common.Logging.LogToSerializable;
using LogLevel = LoggingPlugin.LogLevel;
using Spine;
using BW.Types;

namespace App.Game.Arena.Animation
{
    public class MedusaAnimation : SpineBaseAnimation
    {
        [SerializeField]
        private Transform view;

        public override void Play(string animationPlay, bool stateSet = false)
        {
            bool loop, clearTrack;
            string animationName;
            if (CanPlay(animationPlay, stateSet, out loop, out clearTrack, out animationName))
            {
                PlayInternal(animationName, 0, loop, clearTrack, stateSet);
            }

        }

        /// <summary>
        /// Always sets loop to false and trackClear to true, so only Verify can refuse a request.
        /// </summary>
        private bool CanPlay(string animationKey, bool stateSet, out bool loop, out bool trackClear, out string animationName)
        {
            loop = false;
            trackClear = true;

            string error = string.Empty;
            if (!Verify(animationKey, out error, out animationName))
            {
                return false;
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

            // Accepts either an entry's name or its id and outputs the name to play.
            if (!ContainsByKey(animationKey, out animationName))
            {
                error = "doesnt contain animation by key " + animationKey;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The base call enables the skeleton before the first animation is chosen.
        /// </summary>
        protected override void OnBecameVisibleInternal()
        {
            base.OnBecameVisibleInternal();
            Play(RandomByWeight().name);
        }

        /// <summary>
        /// Next only records the pick. Each completion starts a fresh non-looping animation, whose
        /// own completion keeps the cycle going.
        /// </summary>
        protected override void OnComplete(Spine.AnimationState state, int trackIndex, int count)
        {
            Next = RandomByWeight().name;
            Play(Next);
        }

        /// <summary>
        /// Unknown names give a length of 0.
        /// </summary>
        public override float Length(string anim)
        {
            Spine.Animation animationObject = skeleton.state.Data.skeletonData.FindAnimation(anim);
            return animationObject != null ? animationObject.Duration : 0;
        }
    }

}
