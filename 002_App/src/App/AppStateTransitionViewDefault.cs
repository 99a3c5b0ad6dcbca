using System;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Fallback view used until LinkWith supplies another; it only logs and draws nothing.
    /// </summary>
    public class AppStateTransitionViewDefault : IAppStateTransitionView
    {
        public bool Active { get; set; }

        public bool ActiveProgressPanel { get; set; }

        public void Progress(float value)
        {
            Debug.Log("[AppStateTransitionViewDefault] Progress: " + value);
        }

        /// <summary>
        /// Formatted steps are dropped here; only the plain overload logs.
        /// </summary>
        public void Step(string step, params object[] args)
        {
        }

        public void Step(string step)
        {
            Debug.Log("[AppStateTransitionViewDefault] Step: " + step);
        }

        public void StateReset(string step = "", float progress = 0f, bool activeProgressPanel = true, bool? fadeIn = null)
        {
            Debug.Log("[AppStateTransitionViewDefault] StateReset ");
        }

        public void Tip(eTipType tipType)
        {
        }

        /// <summary>
        /// Returning null lets a caller yield on the fade without waiting a frame.
        /// </summary>
        public CustomYieldInstruction FadeIn(float time)
        {
            return null;
        }

        public CustomYieldInstruction FadeOut(float time)
        {
            return null;
        }
    }
}
