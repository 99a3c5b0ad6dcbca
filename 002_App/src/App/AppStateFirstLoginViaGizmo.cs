/*
 * Performs the first login. When no server entry is chosen yet, it pings the servers for up to
 * seven seconds, opens the server picker with the lowest-ping entry preselected and waits for the
 * player to pick one. It then starts Gizmo, registers the login events and connects. On success
 * Next moves to game configuration; on failure IsDone is false and Next returns null.
 */
using System.Collections;
using BelteDex;
using System.Collections.Generic;
using UnityEngine;

namespace App
{
    public sealed class AppStateFirstLoginViaGizmo : AppStateLoginWithSelectingServer
	{
        private bool selectServerLoginFail;
        private float endPingServersTime;
		const float cPingServersTimeOut = 7f;

        public AppStateFirstLoginViaGizmo(IAppStateTransitionView transitionView) : base(transitionView)
		{
		}

        public override IAppState Next
        {
            get
            {
                return IsCompletedSuccessfull ? AppStateSwitcher.GameConfiguration : null;
            }
        }

        public override IEnumerator Load()
        {
            IsDone = null;

            UICamera.ignoreAllEvents = true;

			// Decided once: when a server was already chosen earlier, the picker is skipped on
			// every pass.
			bool needServerSelect = Protocol.ServerEntryInfo == null;

            while(true)
            {
                if (needServerSelect)
                {
                    view.Step("check_server_reachibility");

                    // Real time is used so the seven-second limit holds even if the game's time
                    // scale changes; for example, a wait starting at 12.0 s ends by 19.0 s.
                    endPingServersTime = Time.realtimeSinceStartup + cPingServersTimeOut;
                    Protocol.ServerEntriesCheckReachability();              
                    yield return new WaitWhile(() => Protocol.ServerEntryWithMinPingResult == null
                        && Time.realtimeSinceStartup < endPingServersTime);

                    // Clears the progress text before the picker appears.
                    view.StateReset(string.Empty, 0f, false);
                    ServerEntriesViewOpen();

                    if (Protocol.ServerEntryWithMinPingResult != null)
                    {
                        serverEntrySelectView.SetupCurrent(Protocol.ServerEntryWithMinPingResult.Id);
                    }
                    else
                    {
                        Debug.LogWarning("cant find server entry with min ping!");
                    }

                    // play becomes true in OnPlayerServerSelect once the chosen entry resolves,
                    // and closing the view resets it.
                    yield return new WaitWhile(() => play == false);
                    ServerEntriesViewClose();
                }

                Gizmo.StartUp();

                view.Step("loading_server_connect");
                RegisterEventsLogin();

                Protocol.Login(true);
                // Waits until the connection is up with a database id, or until the connection
                // reports failure.
                yield return new WaitWhile(() => !LoginSuccess && !LoginFail);
                // Without a server choice to repeat, a failed attempt waits for the fail pop-up's retry
                // (Protocol.Login(true)) and for that attempt's end: a failed state has no Next and would
                // leave the app on the loading screen.
                while (LoginFail && !(needServerSelect && selectServerLoginFail))
                {
                    yield return new WaitWhile(() => LoginFail);
                    yield return new WaitWhile(() => !LoginSuccess && !LoginFail);
                }
                UnRegisterEventsLogin();
                if (LoginFail)
                {
                    // Repeats server selection only when the player chose a server and
                    // selectServerLoginFail is true.
                    if (needServerSelect && selectServerLoginFail)
                    {
                        // Clears play so the next pass waits for a new pick.
                        play = false;
                        continue;
                    }

                    IsDone = false;
                    yield break;
                }

                IsDone = true;
                yield break;
            }
        }
    }
}
