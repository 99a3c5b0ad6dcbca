/*
 * Base class for tween effects. Subclasses build the tween collection in ResetTween; Tween calls
 * it lazily and caches the result until Dispose clears it.
 */
using UnityEngine;
using Fish2.UI.Utils;
using System;

namespace Fish2.UI.Common
{
    public abstract class UI_TweenEffect : MonoBehaviour, IDisposable
    {
        [SerializeField]
        private bool resetEveryCall = false;

        private AbstractGoTweenCollection tween;

        protected AbstractGoTween Tween {
            get {
                if (tween == null) {
                    tween = ResetTween();
                }

                return tween;
            }
        }

        protected abstract AbstractGoTweenCollection ResetTween();

        public virtual void Play(bool val) {

            if (val) {
                // With resetEveryCall set, the cached tween is dropped so that ResetTween rebuilds
                // it from current positions before restarting.
                if (resetEveryCall) Dispose();
                Tween.restart(true);
            }
            else {
                // Stopping rewinds the tween to its start. This builds the tween if none existed
                // yet.
                Tween.rewind(true);
            }
        }

        protected virtual void Awake() { }

        public virtual void Dispose() {
            if (tween != null) {
                tween.destroy();
                tween = null;
            }
        }

        protected virtual void OnDestroy() {
            Dispose();
        }
    }
}
