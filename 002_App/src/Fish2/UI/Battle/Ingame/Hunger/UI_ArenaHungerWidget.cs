/*
 * Drives the hunger bar for timed arena battles. Session init or continue resets three clocks:
 * time left, the time-left point up to which eaten blobs have been handled, and a limit that
 * shrinks every frame by the configured rate. Each frame the bar shows time left divided by the
 * limit. In the default battle type the widget hides itself instead. Eating a blob raises two
 * separate events, one giving the blob's reported time and one giving its skeleton position, and a
 * flying seafood effect starts only once both have arrived for the same blob, in the order the
 * times came in.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using App.Game;
using App.Game.Arena.View;
using UI.Model;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Fish2.UI.Battle.Ingame.Hunger
{
    public class UI_ArenaHungerWidget : MonoBehaviour
    {
        [SerializeField] private UI_HungerProgress progress;
        [SerializeField] private Transform flyTarget;

        /// <summary>
        /// Shrinks by DecreasePerSecond every frame, so the bar drains even when time left is
        /// unchanged.
        /// </summary>
        float sessionTimeLimit;
        float sessionTimeLeft;
        /// <summary>
        /// Counts down with sessionTimeLeft but is raised to each handled blob's reported time, so
        /// it is the baseline for the next blob's delta.
        /// </summary>
        float sessionTimeLastLeftProcessed;

        bool isInited;

        Camera uiCamera;

        /// <summary>
        /// Skeleton world positions keyed by blob id, waiting for the matching time report.
        /// </summary>
        private Dictionary<int, Vector3> eatenFishSkeletons = new Dictionary<int, Vector3>();
        /// <summary>
        /// Time reports in arrival order; a list rather than a dictionary so the queue order is
        /// kept.
        /// </summary>
        private List<KeyValuePair<int, float>> blobsWasAbsorbed = new List<KeyValuePair<int, float>>();

        void Awake()
        {
            UI_Model.Battle.BattleSession.OnInitEvent += OnSessionInited;
            UI_Model.Battle.BattleSession.OnContinuePlayEvent += OnSessionInited;
        }

        /// <summary>
        /// Runs for both first init and continue, so the clocks are reset from the new values each
        /// time.
        /// </summary>
        void OnSessionInited(float sessionTimeLeft, float sessionTimeLimit)
        {
            var arenaTypeConf = GameConfigurator.Instance.GlobalConfigGame;
            
            this.sessionTimeLimit = sessionTimeLimit;
            this.sessionTimeLeft = sessionTimeLeft;
            this.sessionTimeLastLeftProcessed = sessionTimeLeft;

            if(arenaTypeConf.BattleType == global::ConfigArenaTypes.BattleType.TypeDefault)
            {
                gameObject.SetActive(false);
                progress.gameObject.SetActive(false);

                return;
            }

            // The guard keeps a continue from adding the model handlers a second time, which would
            // make every blob produce two effects.
            if(!isInited)
            {
                UI_Model.Battle.OnTimeLeftChangedEvent += OnArenaTimeChanged;
                UI_Model.Battle.OnPlayerBlobEatEvent += OnPlayerEatBlob;

                this.uiCamera = NGUITools.FindCameraForLayer(this.gameObject.layer);
            }

            isInited = true;

            UpdateSessionTime();
        }

        void OnDestroy()
        {
            UI_Model.Battle.OnTimeLeftChangedEvent -= OnArenaTimeChanged;
            UI_Model.Battle.OnPlayerBlobEatEvent -= OnPlayerEatBlob;
            UI_Model.Battle.BattleSession.OnInitEvent -= OnSessionInited;
            UI_Model.Battle.BattleSession.OnContinuePlayEvent -= OnSessionInited;
        }

        void Update()
        {
            UpdateSessionTime();
        }

        /// <summary>
        /// Example: limit 60 and time left 30 give a half bar. With DecreasePerSecond 2, one second
        /// later the limit is 58 and time left is 29, so the bar reads 29/58, still half.
        /// </summary>
        void UpdateSessionTime()
        {
            if(!isInited) { return; }

            var conf = GameConfigurator.Instance.GlobalConfigGame;

            sessionTimeLeft -= Time.deltaTime;
            sessionTimeLastLeftProcessed -= Time.deltaTime;

            if(sessionTimeLeft < 0) { sessionTimeLeft = 0; }
            if(sessionTimeLastLeftProcessed < 0) { sessionTimeLastLeftProcessed = 0; }

            sessionTimeLimit -= conf.TimeLimitBattleType.DecreasePerSecond * Time.deltaTime;
            
            // Once the limit has run out the bar is forced empty rather than dividing by a
            // non-positive limit.
            if(sessionTimeLimit < 0)
            {
                sessionTimeLimit = 0;
                progress.SetProgress(0);
            }
            else
            {
                progress.SetProgress(sessionTimeLeft / sessionTimeLimit);
            }
        }

        /// <summary>
        /// Passed to the flight request as a callback; whatever amount it is given is added to time
        /// left.
        /// </summary>
        void AddTimeLeft(float addTime)
        {
            this.sessionTimeLeft += addTime;
        }

        void OnArenaTimeChanged(int blobId, float time)
        {
			blobsWasAbsorbed.Add(new KeyValuePair<int, float>(blobId, time));
            ResolveEatenEffect();
        }

        private void OnPlayerEatBlob(int blobId, FXSkeletonFishView skeletonView)
        {
			eatenFishSkeletons[blobId] = skeletonView.Position;
            ResolveEatenEffect();
        }

        /// <summary>
        /// Works through the queue front-first. If the front blob's position has not arrived yet
        /// the loop stops, so later blobs wait even when their positions are known. This keeps
        /// effects in the same order as the time reports.
        /// </summary>
        void ResolveEatenEffect()
        {
            while(blobsWasAbsorbed.Count > 0)
            {
                var pair = blobsWasAbsorbed.First();

                Vector3 worldPoint;
                if(!eatenFishSkeletons.TryGetValue(pair.Key, out worldPoint))
                {
                    break;
                }

                // Rounded down and never below 1. Example: reported time 42.7 with baseline 40.2
                // gives 2; a reported time at or below the baseline still gives 1.
                int delta = Mathf.Max(1, (int)(pair.Value - sessionTimeLastLeftProcessed));

                // The skeleton position goes from the main camera's viewport into the UI camera's
                // world, so the effect starts where the fish was seen on screen.
                Fish2.UI.Common.Flights.UI_Flights.RequestFly_SeaFood(
                    uiCamera.ViewportToWorldPoint(Camera.main.WorldToViewportPoint(worldPoint)),
                    pair.Value,
                    sessionTimeLastLeftProcessed,
                    delta,
                    AddTimeLeft
                );

                eatenFishSkeletons.Remove(pair.Key);
                blobsWasAbsorbed.RemoveAt(0);

                // The baseline only moves forward, so a report with a lower time cannot pull it
                // back.
                sessionTimeLastLeftProcessed = Mathf.Max(pair.Value, sessionTimeLastLeftProcessed);
            }
        }

    }
}
