namespace App.UI.Native
{
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Fades an image's alpha from one value to another over a time in real seconds, moving it on
    /// each poll; done once the time has passed. UILoading's FadeIn covers the screen (0 to 1) and
    /// FadeOut uncovers it (1 to 0).
    /// </summary>
    public class UIFadeYield : CustomYieldInstruction
    {
        private Image image;
        private float time;
        private float from;
        private float to;
        private float timeStart;

        public UIFadeYield(Image image, float time, float from, float to = 1f)
        {
            this.image = image;
            this.time = time;
            this.from = from;
            this.to = to;
            this.timeStart = Time.realtimeSinceStartup;
            Apply(from);
        }

        public override bool keepWaiting
        {
            get
            {
                float progress = time > 0f ? (Time.realtimeSinceStartup - timeStart) / time : 1f;
                Apply(Mathf.Lerp(from, to, progress));
                return progress < 1f;
            }
        }

        private void Apply(float alpha)
        {
            if (image == null) return;
            Color color = image.color;
            color.a = alpha;
            image.color = color;
        }
    }
}
