/*
 * Animates one rating star with GoKit tween flows. Turning on fades the foreground in and
 * punch-scales it, delayed by the star's index. Turning off fades it out with the delay reversed.
 * A click asks the parent rating modal to set the rate to this star's index.
 */
using System;
using UnityEngine;

namespace Fish2.UI.Lobby.Modal.FriendViral {
    public class UI_RateStar : MonoBehaviour {
        private const Single QUEUE_STEP = 0.1f;

        [SerializeField]
        UISprite background;
        [SerializeField]
        UISprite foreground;

        int currentIndex;
        Boolean onState;
        /// <summary>
        /// At most one flow runs; it is destroyed before a new one starts and on Reset.
        /// </summary>
        GoTweenFlow flow;

        public void Reset() {
            if( flow != null) {
                flow.destroy();
                flow = null;
            }
            foreground.alpha = 0;
            foreground.transform.localScale = Vector3.one;
            onState = false;
        }

        public void SetIndex(int index) {
            currentIndex = index;
        }

        public void TurnOn(Boolean on) {
            // Only a state change animates, so relighting all stars animates just the ones that
            // changed.
            if (onState != on) {
                onState = on;
                if (flow != null) {
                    flow.destroy();
                    flow = null;
                }
                flow = new GoTweenFlow();
                if (on) {
                    // Index 3 starts 0.3 seconds in, which gives a left-to-right wave.
                    Single at = currentIndex * QUEUE_STEP;                    
                    flow.insert(at, new GoTween(foreground, 0.25f, new GoTweenConfig().floatProp("alpha", 1f).setEaseType(GoEaseType.SineOut)));
                    flow.insert(at, new GoTween(foreground.transform, 1.5f, new GoTweenConfig().scale(Vector3.one*1.5f).setEaseType(GoEaseType.Punch)));
                }
                else {
                    // Index 0 starts at 0.5 seconds and index 4 at 0.1, so higher stars fade
                    // first.
                    flow.insert(0.5f - currentIndex*QUEUE_STEP, new GoTween(foreground, 0.25f, new GoTweenConfig().floatProp("alpha", 0f).setEaseType(GoEaseType.SineOut)));
                }
                flow.autoRemoveOnComplete = true;
                flow.play();
            }
        }

        void OnDestroy() {
            Reset();
        }

        void OnClick() {
            UI_ModalRatePlease pop = NGUITools.FindInParents<UI_ModalRatePlease>(this.gameObject);
            if (pop != null) {
                pop.RequestRate(currentIndex);
            }
        }
    }

}
