/*
 * Runs the arena phase. Load shows the loading scene, prepares the arena controller and loads the
 * arena scene. It sends an enter request unless reconnecting, then waits for the arena to report
 * readiness before removing the loading scene and enabling input. UnLoad reverses this and sends a
 * leave request only for a player avatar. After a failed load Next returns a new lobby state;
 * after success Next is null.
 */
using System.Collections;
using System.Collections.Generic;
using App;
using App.Game;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using App.Net;
using App.UI.Native;
using Common;
using UI.Model;
using UnityEngine;

namespace App
{
    public sealed class AppStateArena : AppStateAbstract
    {
		public AppStateArena(IAppStateTransitionView transitionView, bool isReconnect = false) : base(transitionView)
		{
            IsReconnect = isReconnect;
		}

        private bool IsReconnect
        {
            get;set;
        }

        public override IAppState Next
        {
            get 
            { 
				return IsCompletedSuccessfull ? null : new AppStateLobby(view); 
            }
        }

        public override IEnumerator UnLoad()
        {
            IsDone = null;

            UICamera.ignoreAllEvents = true;

            yield return SceneLoading(SceneController.Loading, true, true);

			// The leave request is sent only for a player avatar, and UnLoad waits for it to
			// finish before leaving the client arena.
			if(GameProtocol.Avatar.IsPlayer==true)
			{
				yield return Requester.Add<R_ArenaLeave>();
			}

            GameController.ClientArenaLeave();
			yield return SceneUnLoading(SceneController.Arena, false, false);
            UIController.Clear();
            yield return new GCYield();

            IsDone = true;
        }

        /// <summary>
        /// Skips the base reset and goes straight to UnLoad, which sets IsDone itself.
        /// </summary>
        public override IEnumerator Break()
        {
			return UnLoad ();
        }

        public override IEnumerator Load()
        {
			bool isCompletedSuccesful = true;

            IsDone = null;

            Screen.sleepTimeout = SleepTimeout.NeverSleep;

			UICamera.ignoreAllEvents = true;

			yield return SceneLoading(SceneController.Loading, true, true);

			view.StateReset("arena_load");
            
			// Freezes are expected only while the arena scene loads.
			Protocol.CanExpectedFreeze = true;
			var arena = GameController.ArenaController;
			arena.Prepare(IsReconnect, App.DEBUG_MODE);

			yield return SceneLoading(SceneController.Arena);

			Protocol.CanExpectedFreeze = false;

			view.Step("arena_joining");
            if(IsReconnect==false)
            {
				var request = Requester.Add<R_ArenaEnter>(UI_Model.Blobs.SelectedBlob.BlobTypeID);
                yield return request;
				if(request.IsCompletedSuccess==false)
                {
					Done(false, "can't join to the arena");
					yield break;
                }
            }

			// Loops until the arena reports an IsReady value (true or false) or the protocol drops
			// back to LobbyIn. On reconnect, a successful ads respawn is sent once as a continue
			// request, and its flag is cleared so the request is not resent next frame.
			while(GameProtocol.State!=GameProtocol.StateType.LobbyIn)
			{
				if(arena.IsReady!=null)
					break;

				if(IsReconnect==true && UI_Model.Battle.HasAdsRespawnSuccess==true)
				{
					UI_Model.Battle.HasAdsRespawnSuccess = false;
					Requester.Add<R_ArenaContinue>(AccountCommands.ResurectionType.RtUseAds);
				}
				
				yield return null;
			}

            UI_Model.Battle.HasAdsRespawnSuccess = false;
        
			// Fails when IsReady is false or null; it is null when the loop ended because the
			// protocol reached LobbyIn.
			if(arena.IsReady!=isCompletedSuccesful)
            {
				Done(false, "can't prepare arena");
				yield break;
            }

			GameController.ClientArenaEnter();

			yield return SceneUnLoading(SceneController.Loading, true, true);

			view.Active = false;

			UICamera.ignoreAllEvents = false;
            IsDone = true;
        }
    }
}
