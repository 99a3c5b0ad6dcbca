/*
 * Flips an object between two sets of child objects using a rotation about Y in two halves. The
 * first tween turns the target 90 degrees relative to its current angle with a QuintIn ease. At
 * that edge-on midpoint the visible set is swapped, and the second tween turns it back by 90
 * degrees with QuintOut, so the target ends at its starting angle. switchStateTween serves as a
 * busy flag from StartSwitching until the second half completes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Fish2.UI.Utils;
using UI.Common;

namespace Fish2.UI.Common.TweenHelpers
{
    public class UI_TweenHelper_FlipSwitcher : UI_Behaviour
    {
        [SerializeField]
        private Transform target;
        [SerializeField]
        private float flipDuration = 1f;
        [SerializeField]
        private List<GameObject> firstSideObjects;
        [SerializeField]
        private List<GameObject> secondSideObjects;

        public event Action OnSwitchEvent;

        private AbstractGoTween switchStateTween;

        /// <summary>
        /// Toggled only when the second half finishes, so during a flip it still names the side the
        /// flip started from.
        /// </summary>
        private bool isFirstSide = true;

        protected override void Validate() {
            base.Validate();
        }

        protected override void ResetAfterSpawn() {
            base.ResetAfterSpawn();
            // Reuse from the pool always starts on the first side.
            Reset();
        }

        protected override void ClearBeforeDespawn() {
            base.ClearBeforeDespawn();

            // A flip in progress is destroyed on despawn. isFirstSide keeps its value, and
            // ResetAfterSpawn restores the first side on the next spawn.
            if (switchStateTween != null) {
                switchStateTween.destroy();
                switchStateTween = null;
            }
        }

        public void Reset() {
            isFirstSide = true;
            UpdateStateProperties(isFirstSide);
        }

        public void OnFirstSideClick() {
            StartSwitching();
        }

        public void OnSecondSideClick() {
            StartSwitching();
        }

        public void StartSwitching() {
            // Clicks during a flip are ignored until the second half clears the tween.
            if (switchStateTween != null) return;

            switchStateTween = new GoTween(target, flipDuration, new GoTweenConfig().eulerAngles(Vector3.up * 90f, true).setEaseType(GoEaseType.QuintIn), OnTweenFirstRotateComplete);
            switchStateTween.autoRemoveOnComplete = true;
            Go.addTween(switchStateTween);
        }

        private void OnTweenFirstRotateComplete(AbstractGoTween goTween) {
            goTween.destroy();

            // The opposite of the current side is passed because isFirstSide itself changes only
            // after the second half.
            UpdateStateProperties(!isFirstSide);

            switchStateTween = new GoTween(target, flipDuration, new GoTweenConfig().eulerAngles(Vector3.up * -90f, true).setEaseType(GoEaseType.QuintOut), OnTweenSecondRotateComplete);
            switchStateTween.autoRemoveOnComplete = true;
            Go.addTween(switchStateTween);
        }

        private void OnTweenSecondRotateComplete(AbstractGoTween goTween) {
            isFirstSide = !isFirstSide;

            goTween.destroy();
            switchStateTween = null;
        }

        private void UpdateStateProperties(bool val) {
            if (val) {
                firstSideObjects.ForEach(x => { x.SetActive(true); });
                secondSideObjects.ForEach(x => { x.SetActive(false); });
            }
            else {
                firstSideObjects.ForEach(x => { x.SetActive(false); });
                secondSideObjects.ForEach(x => { x.SetActive(true); });
            }

            // Fires on every visibility update, including Reset, not only after a flip.
            if (OnSwitchEvent != null) OnSwitchEvent();
        }
    }
}
