/*
 * Heart-shaped progress bar with two layers. The outline layer jumps straight to each new value,
 * and the current layer follows it smoothly each frame. Both bar colours blend toward a colour
 * band picked from the configured thresholds, the outline sprite switches colour at once, and a
 * punch tween pulses the heart whenever the value goes up.
 */
using System;
using UnityEngine;

namespace Fish2.UI.Battle.Ingame.Hunger
{
    public class UI_HungerProgress : MonoBehaviour
    {
        /// <summary>
        /// One colour band; value is the threshold that the progress must be below for this band to
        /// apply.
        /// </summary>
        [Serializable]
        public class ColorSettings
        {
            public float value;
            public Color colorBase = Color.white;
            public Color colorForeground = Color.white;
        }

        /// <summary>
        /// Must hold at least one entry, since entry 0 is read in Awake and used as the fallback
        /// band.
        /// </summary>
        [SerializeField] private ColorSettings[] colorSettings;

        [SerializeField] private UIProgressBar foregroundCurrent;
        [SerializeField] private UIProgressBar foregroundOutline;

        [SerializeField] private UISprite outline;
        [SerializeField] private Transform heart;
        
        /// <summary>
        /// Speed of the per-frame blending; higher values reach the target faster.
        /// </summary>
        public float strength = 3;
        
        float targetProgress;
        float currentProgress;

        GoTweenFlow heartbeat;

        ColorSettings targetSettings;

        /// <summary>
        /// The early return compares the raw value before clamping, so out-of-range inputs still go
        /// through the clamp below.
        /// </summary>
        public void SetProgress(float progress)
        {
            if(targetProgress == progress) { return; }

            progress = Mathf.Clamp01(progress);

            // The pulse plays only when the value rises and a pulse is not already running, so
            // quick rises do not restart it partway.
            if(progress > targetProgress && heartbeat.state != GoTweenState.Running)
            {
                heartbeat.restart();
            }

            targetProgress = progress;
            foregroundOutline.value = targetProgress;

            // Picks the first band whose threshold is above the target. Example: thresholds 0.25,
            // 0.5, 1.01 and target 0.3 pick the second band. If no threshold is above the target,
            // band 0 is kept.
            targetSettings = colorSettings[0];

            for(int i = 0; i < colorSettings.Length; i++)
            {
                var set = colorSettings[i];
                if(set.value > targetProgress)
                {
                    targetSettings = set;
                    break;
                }
            }

            outline.color = targetSettings.colorBase;
        }

        [ContextMenu("Reset Colors")]

        void Awake()
        {
            foregroundCurrent.value = 0;
            foregroundOutline.value = 0;

            targetSettings = colorSettings[0];
            foregroundCurrent.foregroundWidget.color = targetSettings.colorBase;
            foregroundOutline.foregroundWidget.color = targetSettings.colorForeground;

            // A single one-second punch toward 1.5 scale on the heart, built once and restarted
            // from SetProgress.
            heartbeat = new GoTweenFlow()
                .insert(0, new GoTween(heart, 1, new GoTweenConfig().scale(Vector3.one * 1.5f, false).setEaseType(GoEaseType.Punch)))
                ;
        }

        void OnDestroy()
        {
            if(heartbeat != null) { heartbeat.destroy(); }
        }

        void Update()
        {
            // Moves a fraction of the remaining gap each frame, so the bar slows as it nears the
            // target.
            currentProgress = Mathf.Lerp(currentProgress, targetProgress, Time.deltaTime * strength);
            foregroundCurrent.value = currentProgress;
            foregroundCurrent.foregroundWidget.color = Color.Lerp(foregroundCurrent.foregroundWidget.color, targetSettings.colorBase, Time.deltaTime * strength);
            foregroundOutline.foregroundWidget.color = Color.Lerp(foregroundOutline.foregroundWidget.color, targetSettings.colorForeground, Time.deltaTime * strength);
        }
    }
}
