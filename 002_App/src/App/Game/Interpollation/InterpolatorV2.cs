/*
 * Eases one float toward a target. Because Update assigns through the SizeCurrent setter, which
 * resets the start value and progress, each frame moves by a fraction of 2 × deltaTime of the
 * remaining gap rather than along a fixed line.
 */
using UnityEngine;

namespace App.Game.Interpollation
{
    public class InterpolatorV2
    {
        const float RATE_SPEED_UP = 2f;

        private float valueTarget, valueStart, valueCurrent;
        private float progress;

        /// <summary>
        /// Assigning makes the new value the start of the blend and restarts progress at 0.
        /// </summary>
        public float SizeCurrent { get { return valueCurrent; } set { valueStart = valueCurrent = value; progress = 0f; } }

        public float Init(float valueInit)
        {
            SizeCurrent = valueInit;

            valueTarget = valueStart = valueCurrent = valueInit;

            return SizeCurrent;
        }

        public float Target { set { valueTarget = value; valueStart = SizeCurrent; progress = 0f; } }

        public float Update(float deltaTime)
        {
            progress += deltaTime * RATE_SPEED_UP;

            // With start 0, target 10 and deltaTime 0.1, the result is 2. The setter then makes 2
            // the new start, so the next frame gives 3.6.
            SizeCurrent = Mathf.Lerp(valueStart, valueTarget, progress);

            return SizeCurrent;
        }
    }
}
