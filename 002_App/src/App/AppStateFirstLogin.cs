using UnityEngine;
using System.Collections;
using App.Game;
using App.Game.Arena.View;
using App.Game.Quests;
using App.Game.Session;
using App.Loading;
using DarkTonic.MasterAudio;
using Core.Systems.ABTest;
using DG.Tweening;
using UI.Common.Transitioning.States;
using Engine.Utils;
using Fyber;
using GameProtocol;
using Game.Core;
using GameProtocol.Signals;
using UI.Model;
using UI.Model.Mediators.FREE_FISH_TEASER;
using UI.Model.Mediators.Login.FakeLoading;
using UI.Model.Mediators.Login.FakeLoading.FilterIcon;
using Core.Systems.ABTest.Matrix;
using App.Login;
using Core.Control;
using Core.Systems.AD.Ads_rewards.Interstitials;
using GameProtocol.GameData;
using GameProtocol.Invites;
using LoadingStates;
using Core.Systems.AD.Ads_rewards;
using App.Net;
using Firebase.Messaging;
using Core.Systems.Gold2Bait;
using UI.Common.Panel.FREE_FISH_TEASER;
using App.Game.Rewards;
using App.Game.Store;
using Core.Configuration.GameShop;
using UI.Model.Mediators.RewardForWatchWindow;
using Core.Systems.SaleOffers;
using GameProtocol.Bonuses;
using GameProtocol.SaleOffer;
#if FYBER_SDK_ENABLED
using Hypertonic.FYBER;
#endif
using Hypertonic.NativeUI.DisplayNotifications;
using InvitationReceivePipe;
using Services.And.Battle.Rank;
using Services.And.Store;
using UI.Common.Transitioning;
using UI.Common.UTime;
using UI.Navigation;
using Unity.Tasks;

namespace App
{
    /////////////////////////////////////////////////////////////////////
    public class AppStateFirstLogin : AppStateAbstract
    {
        App.Login.GoogleLoginYiled googleLogin = null;
        FacebookLoginYield facebookLogin = null;

        IAppState next = null;
        bool ignoreGPGS = true;
        bool firebaseLoginWithGoogle = false;

        public AppStateFirstLogin(IAppStateTransitionView transitionView)
            : base(transitionView)
        {
        }

        public override IAppState Next
        {
            get { return IsCompletedSuccessfull ? next : null; }
        }

        public override IEnumerator Break()
        {
            IsDone = true;
            yield break;
        }

        public override IEnumerator UnLoad()
        {
            UnRegisterEventsLogin();
            return base.UnLoad();

        }

        protected void RegisterEventsLogin()
        {
            GameProtocol.Login.onKicked += OnKickedFromServer;
            GameProtocol.Login.onQueueUpdatedEvent += ReceiveLoginQueueNumber;
        }

        protected void UnRegisterEventsLogin()
        {
            GameProtocol.Login.onKicked -= OnKickedFromServer;
            GameProtocol.Login.onQueueUpdatedEvent -= ReceiveLoginQueueNumber;
        }

        protected void OnKickedFromServer(LoginKickedTypes.LoginKickedType reason)
        {
            view.Step(reason.ToString());
        }

        protected void ReceiveLoginQueueNumber(ulong qeueueNumber)
        {
            view.Step("no_login_queue", qeueueNumber);
        }



        public override IEnumerator Load()
        {
            IsDone = null;

            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            try { App.ProtocolConfigurate(); }
            catch
            {
                this.ThrowException("CreateProtocol");
                IsDone = false;
            }

            if (!App.Protocol.IsValid || IsDone == false)
            {
                App.OnProtocolFailStatus(AppProtocol.Status.CriticalClientError);
                IsDone = false;
                yield break;
            }

            ICustomYield firebaseYield = null;

            try
            {
                firebaseYield = AppFirebase.Initialize(App.DeviceUniqueId);
            }
            catch
            {
            }

            yield return firebaseYield;

            // НЕ критично
            if (!AppFirebase.IsInitialized) this.ThrowException("AppFirebase");

			view.Step("loading_server_connect");

			RegisterEventsLogin();
            {
                Protocol.Login(true);

                while (Protocol.State != AppProtocol.ConnectionState.Connected || (string.IsNullOrEmpty(GameProtocol.Login.TokenCustom) || string.IsNullOrEmpty(GameProtocol.Login.DataBaseId)))
                {
                    yield return null;
                }
            }
            UnRegisterEventsLogin();

            // Configure after login packet
            App.GameConfigurate();

            if (!ignoreGPGS)
            {
                googleLogin = new App.Login.GoogleLoginYiled();
                yield return googleLogin;

                if (googleLogin.CompletedSuccess && firebaseLoginWithGoogle && AppFirebase.IsInitialized && !AppFirebase.IsLogged)
                {
                    firebaseYield = AppFirebase.LoginWithCredentialGoogle(googleLogin.Token, null);
                    yield return firebaseYield;
                }
            }

            if (AppFirebase.IsInitialized && !AppFirebase.IsLogged)
            {
                firebaseYield = AppFirebase.LoginWithCustomToken(GameProtocol.Login.TokenCustom, GameProtocol.Login.DataBaseId);
                yield return firebaseYield;

                if (!firebaseYield.CompletedSuccess)
                {
                    this.ThrowException("FirebaseLoginWithCustomToken {0}", GameProtocol.Login.DataBaseId);
                }
            }

            view.Progress(0.1f);

            try { App.AnaliticsConfigurate(); Analitics.Initialize(); }
            catch { this.ThrowException("Analitics"); }

            view.Progress(0.2f);

            CustomYieldInstruction social = null;

            try { App.SocialConfigurate(); social = SocialNetwork.Initialize(); }
            catch { this.ThrowException("Social"); }

			yield return social;


			view.Progress(0.3f);
            try { App.AppsFlyerConfigurate(GameProtocol.Login.DataBaseId); AppsFlyer.Initialize(); }
            catch { this.ThrowException("AppsFlyer"); }

            view.Progress(0.4f);

            try { App.AdsConfigurate(); Ads.Initialize(); }
            catch { this.ThrowException("Ads"); }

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

            try { App.NotificationsConfigurate(); Notifications.Initialize(); }
            catch { this.ThrowException("Notifications"); }
            
            view.ActiveProgressPanel = false;
            view.Progress(0.8f);

            while (!AppStateEx.IsAppState(GameProtocol.State)) yield return null;

            next = AppStateEx.ToAppState(GameProtocol.State);

            GameController.Start();

            Screen.sleepTimeout = SleepTimeout.SystemSetting;

            IsDone = true;
        }
    }
}
