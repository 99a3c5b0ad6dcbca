using UnityEngine;

namespace Fish2.UI.Utils
{
    /// <summary>
    /// Tweens the UI builds in several places. They are returned unplayed.
    /// </summary>
    public static class UI_UtilsTweenFactory
    {
        /// <summary>
        /// Looping "look at me" wiggle: after delay seconds the target swells by a tenth and rocks
        /// by scale degrees either way, each move taking time seconds, then settles back; repeats
        /// for ever.
        /// </summary>
        public static AbstractGoTweenCollection CreateTween_Attention1(Transform target, float scale, float time, float delay)
        {
            Vector3 size = target.localScale;
            Vector3 angles = target.localEulerAngles;
            GoTweenChain chain = new GoTweenChain(new GoTweenCollectionConfig().setIterations(-1));
            chain.appendDelay(delay);
            chain.append(new GoTween(target, time, new GoTweenConfig().scale(size * 1.1f).localRotation(angles + new Vector3(0f, 0f, scale)).setEaseType(GoEaseType.SineOut)));
            chain.append(new GoTween(target, time * 2f, new GoTweenConfig().localRotation(angles - new Vector3(0f, 0f, scale)).setEaseType(GoEaseType.SineInOut)));
            chain.append(new GoTween(target, time * 2f, new GoTweenConfig().localRotation(angles + new Vector3(0f, 0f, scale)).setEaseType(GoEaseType.SineInOut)));
            chain.append(new GoTween(target, time, new GoTweenConfig().scale(size).localRotation(angles).setEaseType(GoEaseType.SineIn)));
            return chain;
        }

        /// <summary>
        /// Fades the widget's alpha to alpha over time seconds.
        /// </summary>
        public static AbstractGoTweenCollection CreateTween_ChangeWidgetAlpha(UIWidget widget, float alpha, float time)
        {
            return new GoTweenChain().append(new GoTween(widget, time, new GoTweenConfig().floatProp("alpha", alpha).setEaseType(GoEaseType.SineOut)));
        }
    }
}
