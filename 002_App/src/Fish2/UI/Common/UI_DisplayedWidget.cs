/*
 * Fades a container widget in or out when CurrentState is set. Showing activates the object and
 * tweens the container's alpha to 1 over one second. Hiding tweens the alpha to 0 and deactivates
 * the object when the fade completes. Setting Unknown only records the state.
 */
using UnityEngine;

namespace Fish2.UI.Common
{
    public class UI_DisplayedWidget : MonoBehaviour
    {
        public enum eState
        {
            Shown,
            Hidden,
            Unknown
        }

        [SerializeField]
        private UIWidget container;

        [SerializeField]
        private eState defaultState = eState.Unknown;

        private eState currentState = eState.Unknown;

        private AbstractGoTween tween;

        public eState CurrentState {
            get {
                return currentState;
            }

            set {
                // Setting the same state again does nothing, so a fade in progress is not
                // restarted.
                if (currentState == value) return;

                currentState = value;

                if (currentState == eState.Unknown) return;

                #region TWEENS
                // Any running fade is destroyed and its completion handler cleared before the new
                // one starts. This stops an interrupted hide from deactivating the object and
                // keeps two fades from running together.
                if (tween != null) {
                    tween.destroy();
                    tween.setOnCompleteHandler(null);
                    tween = null;
                }

                if (currentState == eState.Shown) {
                    gameObject.SetActive(true);
                    tween = Go.to(container, 1f, new GoTweenConfig().floatProp("alpha", 1f).setEaseType(GoEaseType.SineOut));
                }
                else {
                    if (currentState == eState.Hidden) {
                        tween = Go.to(container, 1f, new GoTweenConfig().floatProp("alpha", 0f).setEaseType(GoEaseType.SineOut));
                        tween.setOnCompleteHandler(x => { gameObject.SetActive(false); });
                    }
                }

                tween.autoRemoveOnComplete = true;
                #endregion
            }
        }

        void OnDestroy() {
            if (tween != null) {
                tween.destroy();
                tween = null;
            }
        }
    }
}
