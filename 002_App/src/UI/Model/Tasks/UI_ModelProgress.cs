using System;

namespace UI.Model.Tasks
{
    /// <summary>
    /// Progress towards ProgressGoal. IsHaveProgress tells whether the UI shows the progress at
    /// all. The state is Completed once the goal is reached, InProgress above zero, else
    /// NotStarted.
    /// </summary>
    public abstract class UI_ModelProgress
    {
        protected UI_ModelProgress(bool isHaveProgress, int progressGoal)
        {
            IsHaveProgress = isHaveProgress;
            ProgressGoal = progressGoal;
            ProgressState = eProgressState.NotStarted;
        }

        public bool IsHaveProgress { get; private set; }
        public int ProgressGoal { get; private set; }
        public int CurrentProgress { get; private set; }
        public eProgressState ProgressState { get; private set; }

        /// <summary>
        /// Share of the goal reached, from 0 to 1; a goal of 0 or less counts as reached.
        /// </summary>
        public float ProgressPercent
        {
            get { return ProgressGoal > 0 ? Math.Min(1f, Math.Max(0f, (float)CurrentProgress / ProgressGoal)) : 1f; }
        }

        /// <summary>
        /// Raised with the new progress value when the value changes.
        /// </summary>
        public event Action<UI_ModelProgress, int> OnProgressChangeEvent;

        /// <summary>
        /// Returns true when the progress value changed.
        /// </summary>
        protected bool UpdateDataImpl(int currentProgress)
        {
            ProgressState = currentProgress >= ProgressGoal ? eProgressState.Completed
                : currentProgress > 0 ? eProgressState.InProgress : eProgressState.NotStarted;
            if (currentProgress == CurrentProgress)
                return false;

            CurrentProgress = currentProgress;
            if (OnProgressChangeEvent != null)
                OnProgressChangeEvent(this, currentProgress);
            return true;
        }
    }
}
