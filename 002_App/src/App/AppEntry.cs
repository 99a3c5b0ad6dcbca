/*
 * Unity singleton that drives the application from engine callbacks. Awake configures
 * AppConfigurator, and Start launches an end-of-frame coroutine for rate updates and activates the
 * start state. The fixed, frame and late callbacks pass real-time deltas to the network protocol
 * and the game controller. Focus and pause callbacks share one pause flag, which notifies the
 * configurator only when it changes.
 */
using System;
using System.Collections;
using Common;
using UnityEngine;

namespace App
{
    public class AppEntry : SingletonMonoBehavior<AppEntry>
    {
        Timer
            timeFrameUpdate,
            timeRateUpdate,
            timeFixedUpdate,
            timeLateUpdate;

        /// <summary>
        /// Nullable so that the first focus or pause callback always differs from it and reaches
        /// App.OnPause, even when its value is false.
        /// </summary>
        bool? isPause = null;

        private AppConfigurator App{ get { return AppConfigurator.Instance; } }
        private Net.IProtocol Protocol { get { return this.App.Protocol; } }
        private Game.IGameController Game { get { return this.App.Game; } }

        private bool IsPaused{ set
            {
                if(isPause != value)
                    this.App.OnPause(value);

                isPause = value;
            }
        }

        protected override void InternalAwake()
        {
            base.InternalAwake();

            this.App.Configurate();
        }

        protected override void InternalStart()
        {
            base.InternalStart();

            StartCoroutine(InternalRateUpdate());
            AppStateEx.ToActive(AppStateSwitcher.StartState);
        }

        private DateTime systemDateTime, systemPreviousDateTime;

        private IEnumerator InternalRateUpdate()
        {
            while (true)
            {
                yield return new WaitForEndOfFrame();

                systemDateTime = DateTime.Now;
                // Wall-clock delta in seconds: 16 ms between passes gives 16 * 0.001 = 0.016. On
                // the first pass the previous time is still default(DateTime), so that first value
                // is very large.
                float systemDeltaTime = (float)(systemDateTime - systemPreviousDateTime).TotalMilliseconds * 0.001f;
                systemPreviousDateTime = systemDateTime;

                timeRateUpdate.Update(Time.realtimeSinceStartup);
                this.App.RateUpdate(timeRateUpdate.Delta, timeRateUpdate.Delta, systemDeltaTime);
            }
        }

        protected override void InternalFixedUpdate()
        {
            timeFixedUpdate.Update(Time.realtimeSinceStartup);
            // Within each fixed step the protocol advances before the game controller.
            Protocol.Update(Time.fixedDeltaTime, timeFixedUpdate.Delta);
            Game.FixedUpdate(Time.fixedDeltaTime, timeFixedUpdate.Delta);
        }

        protected override void InternalUpdate()
        {
            timeFrameUpdate.Update(Time.realtimeSinceStartup);
            Game.Update(Time.deltaTime, timeFrameUpdate.Delta);
        }

        protected override void InternalLateUpdate()
        {
            timeLateUpdate.Update(Time.realtimeSinceStartup);
            Game.LateUpdate(Time.deltaTime, timeLateUpdate.Delta);
        }

        protected override void InternalApplicationQuit()
        {
            base.InternalApplicationQuit();
            this.App.Quit();
        }

        void OnApplicationFocus(bool hasFocus)
        {
            // Losing focus counts as a pause, so this callback and OnApplicationPause share the
            // same flag.
            IsPaused = !hasFocus;

            if (Game != null) Game.OnFocus(hasFocus);
        }

        void OnApplicationPause(bool pauseStatus)
        {
            IsPaused = pauseStatus;
        }
    }
}
