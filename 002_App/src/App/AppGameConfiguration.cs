/*
 * Runs the app's startup configuration of services as one coroutine: game settings, analytics,
 * social network, AppsFlyer, ads, store and notifications, in that order. Between steps it
 * advances the transition view's progress from 0.1 to 0.8. Each service block catches any
 * exception and passes it to ThrowException with the service name, so the message reads as the
 * state's type name, a colon and that name. Once the protocol reaches an app-level state, the game
 * controller starts, and Next maps the protocol state through ToAppState.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UI.Model;
using UnityEngine;
using App.Net;
using App.Game;

namespace App
{
    public sealed class AppGameConfiguration : AppStateAbstract
    {
		public AppGameConfiguration(IAppStateTransitionView transitionView) : base(transitionView)
        {        
        }

        public override IAppState Next
        {
            get
            {
				return IsCompletedSuccessfull ? GameProtocol.State.ToAppState() : null;
            }
        }

        public override IEnumerator Load()
        {
            IsDone = null;

			UICamera.ignoreAllEvents = true;

			App.GameConfigurate();
            view.Progress(0.1f);
         
			try
			{
				App.AnaliticsConfigurate();
				Analitics.Initialize();
			}
			catch
			{
				this.ThrowException("Analitics");
			}
			view.Progress(0.2f);

			CustomYieldInstruction social = null;
			try
			{
				App.SocialConfigurate();
				social = global::App.Net.SocialNetwork.Initialize();
			}
			catch
			{
				this.ThrowException("Social");
			}

			// Waits until social network initialization finishes before AppsFlyer is configured; a
			// null instruction only costs one frame.
			yield return social;
            view.Progress(0.3f);

			try
			{
				App.AppsFlyerConfigurate(GameProtocol.Login.DataBaseId);
				AppsFlyer.Initialize();
			}
			catch
			{
				this.ThrowException("AppsFlyer");
			}
			
			view.Progress(0.4f);

			try
			{
				App.AdsConfigurate();
				Ads.Initialize();
			}
			catch
			{
				this.ThrowException("Ads");
			}
            view.Progress(0.5f);

			try
			{
				App.StoreConfigurate();
			}
			catch
			{
				this.ThrowException("Store");
			}

			view.Progress(0.6f);

			try
			{
				App.NotificationsConfigurate();
				Notifications.Initialize();
			}
			catch
			{
				this.ThrowException("Notifications");
			}

			view.ActiveProgressPanel = false;

            view.Progress(0.7f);

			// Blocks until the protocol state is ArenaIn, LobbyIn or ArenaReconnectIn, so that
			// Next has a state it can map.
			yield return GameProtocol.AppStateWaiting();

			GameController.Start();

			view.Progress(0.8f);

			IsDone = true;
        }
    }
}
