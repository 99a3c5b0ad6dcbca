/*
 * Prepares a reconnect into a running arena: when client data is missing it is updated first. On
 * success Next hands over to an arena state with the reconnect flag set; otherwise Next gives a
 * new lobby state.
 */
using System.Collections;
using System.Collections.Generic;
using App.Game;
using App.Net;
using UI.Model;
using Common;

namespace App
{
	public sealed class AppStateArenaReconnect : AppStateAbstract
    {
		public AppStateArenaReconnect(IAppStateTransitionView transitionView) : base(transitionView)
		{
		}

        public override IAppState Next
        {
            get
            {
				if(IsCompletedSuccessfull==true)
				{
					return new AppStateArena(view, true);
				}
				else
				{
					return new AppStateLobby(view);
				}
            }
        }

        public override IEnumerator Load()
        {
			const bool expected = true;
            IsDone = null;

			view.StateReset("arena reconnect");

			if (GameConfigurator.HasClientData != expected)
			{
				view.StateReset("check configs", 0f, false);
				// A failed update ends the state with IsDone false, so Next goes to the lobby.
				if (!GameConfigurator.ClientDataUpdate())
				{
					Done(false, "cannot initialize game configurator");
					yield break;
				}
			}

			IsDone = true;
        }
    }
}
