/*
 * Drives a lobby chest's appearance and opening by pairing a Spine skeleton on track 0 with GoKit
 * tween chains for scale and ray backgrounds. InitialPrepare builds both tweens once. Show replays
 * the appear tween, starts the looping idle, hides the rolls counter and starts the sun. Callers
 * then step through StartAnimation_PrepareToOpen and StartAnimation_Open. Each step removes
 * earlier Spine handlers before adding its own, and both settle into the looping open-idle
 * animation.
 */
using System;
using Spine;
using Spine.Unity;
using UI.Common;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Fish2.UI.Lobby.OpenChest
{
    public class UI_ChestAnimator : UI_Behaviour
    {

        [SerializeField] private SkeletonAnimation skeletonAnimation;
        [SerializeField] private UI_ChestRollsCount rollsCount;
        [SerializeField] private UIWidget rayBackground1;
        [SerializeField] private UIWidget rayBackground2;
        [SerializeField] private UI_SunRays sun;

        private const string cChestIdleAnimation = "idle";
        private const string cChestPrepareToOpenAnimation = "open";
        private const string cChestOpenIdleAnimation = "open_idle";
        private const string cChestOpenAnimation = "open_tap";
        private AbstractGoTweenCollection chestAppearTween;
        private AbstractGoTweenCollection chestPrepareToOpenTween;
        private Vector3 initialScale = Vector3.one;

        /// <summary>
        /// True while track 0 holds any entry; since idle and open-idle loop, this stays true after
        /// Show rather than only during one-shot animations.
        /// </summary>
        public bool IsPlayingAnimation => skeletonAnimation.state.GetCurrent(0) != null;
        public event Action OnAppearedEvent;
        public event Action OnItemCanAppearEvent;
        /// <summary>
        /// Reads the current track 0 entry without a null check, so it needs an animation to have
        /// been set, as Show does.
        /// </summary>
        public bool IsOpenIdlePlaying => skeletonAnimation.state.GetCurrent(0).Animation.name == cChestOpenIdleAnimation;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
            // Captures the scale set on the object before the tween is built, because the appear
            // tween grows the chest back to this value.
            initialScale = transform.localScale;
            chestAppearTween = new GoTweenChain().append(
                new GoTweenFlow()
                    .insert(0f, new GoTween(transform, 1f,
                        new GoTweenConfig().scale(initialScale, false)
                            .setEaseType(GoEaseType.BackOut)
                        , null)));
            chestAppearTween.setOnBeginHandler(x =>
            {
                // Each time the chain begins, the chest drops to a near-zero scale, so the BackOut
                // ease grows it to initialScale over one second.
                transform.localScale = Vector3.one * 0.0001f;
            });
            chestAppearTween.setOnCompleteHandler(x =>
            {
                if (OnAppearedEvent != null)
                {
                    OnAppearedEvent();
                }
            });
            // Both ray backgrounds fade together to 0.2 alpha over 1.5 seconds with QuadIn easing.
            chestPrepareToOpenTween = new GoTweenChain().append(
                new GoTweenFlow()
                    .insert(0f, new GoTween(rayBackground1, 1.5f,
                        new GoTweenConfig().floatProp("alpha", 0.2f, false)
                            .setEaseType(GoEaseType.QuadIn)
                        , null))
                    .insert(0f, new GoTween(rayBackground2, 1.5f,
                        new GoTweenConfig().floatProp("alpha", 0.2f, false)
                            .setEaseType(GoEaseType.QuadIn)
                        , null)));
            // Activating the rays and zeroing their alpha here makes every restart fade in from
            // fully transparent.
            chestPrepareToOpenTween.setOnBeginHandler(x =>
            {
                rayBackground1.gameObject.SetActive(true);
                rayBackground2.gameObject.SetActive(true);
                rayBackground1.alpha = 0f;
                rayBackground2.alpha = 0f;
            });
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();
            chestAppearTween.destroy();
            chestAppearTween = null;
            chestPrepareToOpenTween.destroy();
            chestPrepareToOpenTween = null;
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            // Rewinding and dropping Spine handlers keeps a pooled instance from carrying state or
            // callbacks into its next use.
            chestAppearTween.rewind(true);
            ClearSubscribes();
        }

        public void Show()
        {
            gameObject.SetActive(true);
            // The rays stay hidden until the prepare tween's begin handler turns them on.
            rayBackground1.gameObject.SetActive(false);
            rayBackground2.gameObject.SetActive(false);
            chestAppearTween.restart(true);
            StartAnimation_Idle();
            rollsCount.Hide();
            sun.Run();
            // Rewinding here lets a later StartAnimation_PrepareToOpen play the ray fade from its
            // start.
            chestPrepareToOpenTween.rewind(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void StartAnimation_Idle()
        {
            // Runs first so handlers from an earlier open step cannot fire each time the idle loop
            // completes.
            ClearSubscribes();
            skeletonAnimation.state.SetAnimation(0, cChestIdleAnimation, true);
        }

        public void StartAnimation_PrepareToOpen()
        {
            ClearSubscribes();
            skeletonAnimation.state.SetAnimation(0, cChestPrepareToOpenAnimation, false);
            // When the one-shot "open" animation completes, these three handlers run in order: the
            // item may appear, the counter shows, then the chest switches to open idle.
            skeletonAnimation.state.Complete += OnAnimationForItemAppear_Complete;
            skeletonAnimation.state.Complete += OnAnimationForShowCounts;
            skeletonAnimation.state.Complete += OnAnimationTurnOpenIdle;
            chestPrepareToOpenTween.restart(true);
        }

        public void StartAnimation_Open()
        {
            ClearSubscribes();
            // Handlers are attached before SetAnimation here, so the Start of the open_tap entry
            // raises OnItemCanAppearEvent at once rather than at its end.
            skeletonAnimation.state.Start += OnAnimationForItemAppear_Start;
            skeletonAnimation.state.Complete += OnAnimationTurnOpenIdle;
            skeletonAnimation.state.SetAnimation(0, cChestOpenAnimation, false);
        }

        public void UpdateRollsCount(int availableRolls)
        {
            rollsCount.UpdateRollsCount(availableRolls);
        }

        private void OnAnimationForItemAppear_Complete(Spine.AnimationState state, int trackindex, int loopcount)
        {
            if (OnItemCanAppearEvent != null)
            {
                OnItemCanAppearEvent();
            }
        }
        
        private void OnAnimationForItemAppear_Start (Spine.AnimationState state, int trackindex)
        {
            if (OnItemCanAppearEvent != null)
            {
                OnItemCanAppearEvent();
            }
        }

        private void OnAnimationForShowCounts(Spine.AnimationState state, int trackindex, int loopcount)
        {
            rollsCount.Show();
        }

        private void OnAnimationTurnOpenIdle(Spine.AnimationState state, int trackindex, int loopcount)
        {
            // Clearing first stops this handler from firing again on every completed loop of
            // open_idle and restarting it.
            ClearSubscribes();
            skeletonAnimation.state.SetAnimation(0, cChestOpenIdleAnimation, true);
        }

        private void ClearSubscribes()
        {
            // Removing a delegate that was never added does nothing, so this can run at any step.
            skeletonAnimation.state.Start -= OnAnimationForItemAppear_Start;
            skeletonAnimation.state.Complete -= OnAnimationForItemAppear_Complete;
            skeletonAnimation.state.Complete -= OnAnimationForShowCounts;
            skeletonAnimation.state.Complete -= OnAnimationTurnOpenIdle;
        }
    }
}
