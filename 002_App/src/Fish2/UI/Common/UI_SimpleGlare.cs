/*
 * Sweeps a glare widget from fromTransform to toTransform in an endless loop, built on
 * UI_TweenEffect. The target is hidden at Awake and is shown or hidden together with Play.
 */
using UnityEngine;
using Fish2.UI.Utils;

namespace Fish2.UI.Common
{
    public class UI_SimpleGlare : UI_TweenEffect
    {
        [SerializeField]
        private Transform fromTransform;
        [SerializeField]
        private Transform toTransform;
        [SerializeField]
        private UIWidget target;

        protected override void Awake() {
            base.Awake();

            target.gameObject.SetActive(false);
        }

        public override void Play(bool val) {
            base.Play(val);

            target.gameObject.SetActive(val);
        }

        protected override AbstractGoTweenCollection ResetTween() {
            target.transform.localPosition = fromTransform.localPosition;
            // These are the values the tweens animate from: invisible, 10 units wide, and at the
            // start point.
            target.alpha = 0f;
            target.width = 10;

            float glareAppearanceTime = 1f;

            // Iterations of -1 repeat the one-second cycle forever. Across the full second the
            // widget moves and widens to 260. It fades in from 0 to 0.33 s, holds, then fades out
            // from 0.66 to 0.99 s.
            AbstractGoTweenCollection result = new GoTweenFlow(new GoTweenCollectionConfig().setIterations(-1, GoLoopType.RestartFromBeginning))
                .insert(0f, new GoTween(target.transform, glareAppearanceTime, new GoTweenConfig().localPosition(toTransform.localPosition).setEaseType(GoEaseType.SineOut)))
                .insert(0f, new GoTween(target, glareAppearanceTime, new GoTweenConfig().intProp("width", 260).setEaseType(GoEaseType.CircOut)))
                .insert(0f, new GoTween(target, glareAppearanceTime * 0.33f, new GoTweenConfig().floatProp("alpha", 1f).setEaseType(GoEaseType.SineOut)))
                .insert(glareAppearanceTime * 0.66f, new GoTween(target, glareAppearanceTime * 0.33f, new GoTweenConfig().floatProp("alpha", 0f).setEaseType(GoEaseType.SineIn)));

            return result;
        }
    }
}
