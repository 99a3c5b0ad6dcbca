/*
 * Lets the player switch servers. It pings all entries and shows the picker with the current entry
 * marked, then with the lowest-ping entry when one answered. It waits for a pick and logs in,
 * repeating the pick after any failed login. After success it flags the UI model for reset, waits
 * for the protocol to reach an app state and lets Next map that state.
 */
using System.Collections;
using System.Collections.Generic;
using UI.Model;
using UnityEngine;

namespace App
{
	public sealed class AppStateServerChange : AppStateLoginWithSelectingServer
    {
		private float endPingServersTime;
		const float cPingServersTimeOut = 7f;

		public AppStateServerChange(IAppStateTransitionView transitionView) : base(transitionView)
		{
		}

        public override IAppState Next
        {
            get
            {
                return IsCompletedSuccessfull ? GameProtocol.State.ToAppState() : null;
            }
        }

		protected override void ServerEntriesViewOpen()
		{
			base.ServerEntriesViewOpen();
			// Marks the current server first; Load may then replace that mark with the lowest-ping
			// entry.
			serverEntrySelectView.SetupCurrent(Protocol.ServerEntryId);
		}

		public override IEnumerator Load()
        {
            IsDone = null;

			Screen.sleepTimeout = SleepTimeout.NeverSleep;

			UICamera.ignoreAllEvents = true;

			// Set once before the loop, so a retry after a failed login waits only until this same
			// deadline.
			endPingServersTime = Time.time + cPingServersTimeOut;
			while (true)
			{
				view.Step("check_server_reachibility");
				Protocol.ServerEntriesCheckReachability();                            
                yield return new WaitWhile(() => Protocol.ServerEntryWithMinPingResult == null 
                    && Time.time < endPingServersTime); 

				view.StateReset(string.Empty, 0f, false);
				ServerEntriesViewOpen();

				if(Protocol.ServerEntryWithMinPingResult != null)
				{
					serverEntrySelectView.SetupCurrent(Protocol.ServerEntryWithMinPingResult.Id);
				}
				else
				{
					Debug.LogWarning("cant find server entry with min ping!");
				}

				yield return new WaitWhile(() => play == false);
				ServerEntriesViewClose();

				view.Step("loading_server_connect");
				RegisterEventsLogin();

				Protocol.Login(true);
				yield return new WaitWhile(() => LoginSuccess == false && LoginFail == false);

				UnRegisterEventsLogin();

				if(LoginFail)
				{
					// Clears play and restarts from the ping step.
					play = false;
					continue;
				}
				
				break;
			}

			UI_Model.IsReset = true;

            yield return GameProtocol.AppStateWaiting();

			Screen.sleepTimeout = SleepTimeout.SystemSetting;
            IsDone = true;
        }
    }
}
