/*
 * Runs the lobby phase. Load shows the loading scene, waits for the protocol to reach LobbyIn,
 * updates the configs and syncs the social login with the account's linked flag. It then loads the
 * lobby scene, removes the loading scene, enables input and asks for a rate-me check. UnLoad
 * brings the loading scene back, shows a tip when the protocol state is ArenaIn, unloads the lobby
 * and clears the UI. The lobby does not override Next, so Next is null in either outcome.
 */
using System.Collections;
using System.Collections.Generic;
using App.Game;
using App.Net;
using App.Net.Social;
using App.UI.Native;
using Common;
using Fish2.UI.Common.Elements.Tags;
using UI.Model;
using UnityEngine;

namespace App
{
	public sealed class AppStateLobby : AppStateAbstract
	{
        private static SocialNetworkDelegate<LoginResult> m_SocialLoginListener;
        private static SocialNetworkDelegate<LogoutResult> m_SocialLogoutListener;

		public AppStateLobby(IAppStateTransitionView transitionView) : base(transitionView)
        {
        }

		public override IEnumerator UnLoad()
		{
			IsDone = null;

			UICamera.ignoreAllEvents = true;

			yield return SceneLoading(SceneController.Loading, true, true);

			UnityEngine.Debug.Log("!!!!!!!!!!!!! ".ToStylize(Color.yellow) + Protocol.Game.State + " ,,, " + Protocol.Game.StatePrevious);

            // The tip appears only when leaving for the arena; other exits skip it.
            if(Protocol.Game.State==GameProtocol.StateType.ArenaIn)
            {
                eTipType tipType = GetTipType();
                view.Tip(tipType);
            }

			yield return SceneUnLoading(SceneController.Lobby, false, false);
			UIController.Clear();
			yield return new GCYield();

			IsDone = true;
		}

		public override IEnumerator Break()
		{
            IsDone = null;
			return UnLoad();
		}

		public override IEnumerator Load()
		{
			IsDone = null;

			Screen.sleepTimeout = SleepTimeout.NeverSleep;

            UICamera.ignoreAllEvents = true;

			yield return SceneLoading(SceneController.Loading, true, true);

			// Waits with no timeout until the protocol reports LobbyIn.
			yield return new WaitWhile(() => GameProtocol.State != GameProtocol.StateType.LobbyIn);

			view.Step("loading_update_configs");

			var update = GameConfigurator.Updater.Start();
            yield return update;
			// A failed config update ends Load with IsDone false and leaves the loading scene in
			// place.
			if(update.CompletedSuccess==false)
			{
				IsDone = false;
				yield break;
			}

            SocialNetworkSyncState();

			// Coming back from the arena opens the lobby on the battle results screen.
			if(GameProtocol.StatePrevious == GameProtocol.StateType.ArenaOut)
			{
				UI_TagTree.InitDefaultTag(UI_Tag.ScreenBattleResults);
			}

			view.StateReset("loading_lobby_load");

			yield return SceneLoading(SceneController.Lobby);

			view.StateReset("loading_polishing", 0f, false);

			yield return SceneUnLoading(SceneController.Loading, true, true);

			view.Active = false;

			UICamera.ignoreAllEvents = false;

            Screen.sleepTimeout = SleepTimeout.SystemSetting;

			IsDone = true;

			// Runs after IsDone is set, so the rate-me check happens once the lobby is already
			// marked as done.
			App.CheckRateMe();
		}

        private eTipType GetTipType()
        {
            uint battles = UI_Model.Account.Stats.StaticData.BattlesCount;
            // Fewer than 5 battles gives the device-handling tip. Five or more gives the fish ability tip.
            eTipType eType = battles < 5 ? eTipType.eHandleDevice : eTipType.eFishAbility;
            return eType;
        }

        private void SocialNetworkSyncState()
        {
            // When the account is linked but not logged in, it tries to log in again; if that
            // fails, it asks the server to unlink the social id.
            if (UI_Model.Account.Stats.IsSocialLinked && global::App.Net.SocialNetwork.IsLogged == false)
            {
                global::App.Net.SocialNetwork.Login(result =>
                {
                    if (result.IsLogged == false)
                    {
                        UnityEngine.Debug.LogError("[AppStateLobby] social network cant auto relogin!!!!!");
                        Game.Requesting.Requester.Add<Game.Requesting.Requests.R_SocialNetworkUnLink>(new LogoutResult() { SocialId = global::App.Net.SocialNetwork.Id });
                    }
                    else
                    {
                        UnityEngine.Debug.Log("[AppStateLobby] auto social relogin is success!!");
                    }
                });
            }

            // When the account is not linked but is logged in, it logs the local social session
            // out to match the server.
            if (UI_Model.Account.Stats.IsSocialLinked == false && global::App.Net.SocialNetwork.IsLogged == true)
            {
                global::App.Net.SocialNetwork.Logout((result) =>
                {
                    if (result.IsLogged)
                    {
                        UnityEngine.Debug.LogError("[AppStateLobby] social network cant logout!!");
                    }
                    else
                    {
                        UnityEngine.Debug.LogWarning("[AppStateLobby] social logout because not sinc with the server");
                    }
                });
            }
        }
	}
}
