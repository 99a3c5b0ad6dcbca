/*
 * A countdown task: FrameUpdate subtracts each frame's delta from the remaining time and flags
 * completion once the time goes below zero, and Dispose acts as a reset that reloads the time from
 * period.
 */
using BW.Extensions;
namespace App.Game.Arena.Model
{
    public class TaskTimerModel: BW.ITask
    {
        public float period;

        public string tag;
        private float time;
        public TaskTimerModel()
        {
            
        }

        public bool IsComplete
        {
            get;
            private set;
        }

        public bool Finish()
        {
            return false;
        }

        public void Dispose()
        {

            // Set period before calling Dispose, because a fresh instance starts at time 0 and
            // completes on the first positive delta. Example: period 2 with deltas of 0.5
            // completes on the fifth update, at -0.5.
            time = period;
            IsComplete = false;
        }

        public void FrameUpdate(float delta)
        {
            time -= delta;
            if (time<0)
            {
                IsComplete = true;
            }
        }

        public BW.ITask Init(params object[] args)
        {
            return this;
        }

        public BW.ITask Next
        {
            get;
            set;
        }

        public override string ToString()
        {
            return "TAG:"+tag+" PERIOD:"+period+" TIME:"+time+" COMPLETE:"+this.IsComplete;
        }
    }
}
