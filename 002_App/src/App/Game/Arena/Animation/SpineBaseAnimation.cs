/*
 * Base behaviour that ties a Spine SkeletonAnimation to a weighted list of animation descriptions.
 * Unity lifecycle messages are forwarded to virtual hooks. Awake makes sure the skeleton state
 * exists and sums the weights, OnEnable and OnDisable add and remove OnComplete on the state's
 * Complete event, and visibility switches skeleton updating on and off. Subclasses resolve keys
 * with ContainsByKey, pick with RandomByWeight and start animations through PlayInternal, which
 * keeps Playing in step.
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
    public class SpineBaseAnimation : MonoBehaviour, IAnimation
    {
        [SerializeField]
        protected SkeletonAnimation skeleton;

        [SerializeField]
        protected AnimationDescription[] list;

        [SerializeField]
        protected Renderer render;

        /// <summary>
        /// Spine name of the animation started by PlayInternal. Subclasses move it into Current
        /// when it completes.
        /// </summary>
        public string Playing { get; protected set; }

        public string Current { get; protected set; }

        public string Next { get; protected set; }

        /// <summary>
        /// Null means visibility is unknown, as after StateReset.
        /// </summary>
        public bool? IsVisible { get; protected set; }

        public Color Color { set { skeleton.skeleton.SetColor(value); } }

        public float Speed
        {
            get { return skeleton.timeScale; }
            set
            {
                // Only the setter clamps: values below 1 become 1 and values above 5 become 5.
                skeleton.timeScale = Mathf.Clamp(value, 1.0f, 5.0f);
            }
        }

        /// <summary>
        /// Sum of all list weights, computed once in OnAwakeInternal. Changing list afterwards
        /// leaves this sum stale.
        /// </summary>
        private int totalWeight;

        /// <summary>
        /// Checks each entry in list order, first by name and then by id. On a match it outputs the
        /// entry's name, never the id.
        /// </summary>
        public bool ContainsByKey(string animationKey, out string animationName)
        {
            animationName = string.Empty;
            if (string.IsNullOrEmpty(animationKey)) return false;
            foreach (AnimationDescription anim in list)
            {
                if (animationKey.Equals(anim.name))
                {
                    animationName = anim.name;
                    return true;
                }
                if (animationKey.Equals(anim.id))
                {
                    animationName = anim.name;
                    return true;
                }
            }
            return false;
        }

        public Renderer Render { get { return render; } }

        void Awake()
        {
            OnAwakeInternal();
        }


        void OnEnable()
        {
            OnEnableInternal();
        }

        void OnDisable()
        {
            OnDisableInternal();
        }

        void OnBecameVisible()
        {
            OnBecameVisibleInternal();
        }

        void OnBecameInvisible()
        {
            OnBecameInvisibleInternal();
        }

        protected virtual void OnAwakeInternal()
        {
            // Creates the state only when none exists yet, so that OnEnable, which Unity calls
            // after Awake, has a state to subscribe to.
            if (null == skeleton.state)
                skeleton.Initialize(false);

            totalWeight = 0;
            for (int i = 0; i < list.Length; i++)
            {
                totalWeight += list[i].weight;
            }
        }

        /// <summary>
        /// Default successor: a weighted random animation, not looping. It does not update Playing.
        /// </summary>
        protected virtual void OnComplete(Spine.AnimationState state, int trackIndex, int loopCount)
        {

            skeleton.state.SetAnimation(0, RandomByWeight().name, false);
        }

        protected virtual void OnDisableInternal()
        {
            skeleton.state.Complete -= OnComplete;
        }

        protected virtual void OnEnableInternal()
        {
            skeleton.state.Complete += OnComplete;
        }

        protected virtual void OnBecameVisibleInternal()
        {
            IsVisible = true;
            skeleton.enabled = true;
        }

        protected virtual void OnBecameInvisibleInternal()
        {
            IsVisible = false;
            skeleton.enabled = false;
        }

        /// <summary>
        /// Draws an integer in [0, totalWeight) and walks the list, subtracting each weight until
        /// the draw falls inside an entry. Example: weights 2, 5, 3 and a draw of 6; 6 is not below
        /// 2, leaving 4, and 4 is below 5, so entry 1 is returned. The variable weight is reused to
        /// hold the chosen index.
        /// </summary>
        protected virtual AnimationDescription RandomByWeight()
        {
            int weight = Random.Range(0, totalWeight);
            for (int i = 0; i < list.Length; i++)
            {
                if (weight < list[i].weight)
                {
                    weight = i;
                    break;
                }
                weight -= list[i].weight;
            }
            return list[weight];
        }

        protected virtual TrackEntry PlayInternal(string animationName, int track, bool loop, bool clearTrack, bool frameLast)
        {
            Playing = animationName;
            if (clearTrack)
            {
                skeleton.state.ClearTrack(track);
            }

            TrackEntry trackEntry = skeleton.state.SetAnimation(track, animationName, loop);
            // Moves the time slightly past the end and freezes it, so the final pose shows.
            // Update(0) refreshes the state without advancing time.
            if (frameLast)
            {
                trackEntry.Time = (trackEntry.EndTime * 1.01f);
                trackEntry.TimeScale = 0;
                skeleton.state.Update(0);
            }

            return trackEntry;

        }

        /// <summary>
        /// The base version ignores stateSet and plays the given name looping on track 0.
        /// </summary>
        public virtual void Play(string animationPlay, bool stateSet = false)
        {
            PlayInternal(animationPlay, 0, true, true, false);
        }

        public virtual float Length(string anim)
        {
            return 0;
        }

        /// <summary>
        /// Clears all tracks, returns the bones to the setup pose and stops skeleton updates until
        /// visibility turns them back on.
        /// </summary>
        public virtual void StateReset()
        {
            if (skeleton != null)
            {
                if (skeleton.state != null)
                {
                    skeleton.state.ClearTracks();
                }
                skeleton.Skeleton.SetToSetupPose();
                skeleton.enabled = false;
            }
            IsVisible = null;
        }

        public virtual void StatePrepare()
        {
        }
    }
}
