using UnityEngine;

namespace Fish2.UI.Common.Notifications.Base
{
    /// <summary>
    /// Popup with a caption, a description and a row of progress elements (stars): Progress lights
    /// the first elements and is tweened by name (cTweenPropertyName). The base progress tween
    /// lights one more element, the step just reached; subclasses first run the row up to the
    /// steps reached before.
    /// </summary>
    public class UI_NotificationWithProgress<T> : UI_Notification where T : Component, ITurnable
    {
        protected const string cTweenPropertyName = "Progress";

        [SerializeField]
        protected UILabel caption;

        [SerializeField]
        protected UILabel description;

        /// <summary>
        /// Seconds per progress step.
        /// </summary>
        [SerializeField]
        protected float step = 0.25f;

        private T[] elements = new T[0];
        private int progress;

        /// <summary>
        /// Number of lit elements.
        /// </summary>
        public int Progress
        {
            get { return progress; }
            set
            {
                progress = Mathf.Clamp(value, 0, elements.Length);
                for (int i = 0; i < elements.Length; i++)
                {
                    if (i < progress)
                    {
                        elements[i].TurnOn();
                    }
                    else
                    {
                        elements[i].TurnOff();
                    }
                }
            }
        }

        protected void AttachElements(T[] progressElements)
        {
            elements = progressElements ?? new T[0];
            Progress = 0;
        }

        public virtual AbstractGoTweenCollection GetTweensShowProgress()
        {
            return new GoTweenChain().append(new GoTween(this, step, new GoTweenConfig().intProp(cTweenPropertyName, 1, true)));
        }

        protected override AbstractGoTweenCollection GetTweensShow()
        {
            return GetTweensShowProgress();
        }

        protected override void ResetAfterSpawn()
        {
            base.ResetAfterSpawn();
            Progress = 0;
        }
    }
}
