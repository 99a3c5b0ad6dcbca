/*
 * Serializable settings for the visual effect of one earning type: fade and speed curves, a time,
 * a speed and two colours.
 */
using UnityEngine;

namespace App.Game
{
    [System.Serializable]
    public class FXEarning
    {
        public ConfigEarnings.EarningType type;

        [Space]
        public AnimationCurve curveFade;
        public AnimationCurve curveSpeed;
        public float time;
        public float speed;

        [Space]
        public Color color;
        public Color colorOtline;
    }
}
