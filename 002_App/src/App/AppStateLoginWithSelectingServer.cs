/*
 * Shared server-picking and login checks for login states. It opens and closes the server picker
 * and listens for the player's choice. It also exposes the play flag and the login success and
 * failure tests that subclasses poll in their Load loops.
 */
using System.Linq;
using BelteDex;
using UI.Model;
using UnityEngine;
using App.Net;
using App.UI.Native;

namespace App
{
	public abstract class AppStateLoginWithSelectingServer : AppStateLogin
	{
      protected UI_ChangeServer serverEntrySelectView;

		protected bool play;
		protected string serverSelected;

		public AppStateLoginWithSelectingServer(IAppStateTransitionView transitionView) : base(transitionView)
		{
		}

		protected bool LoginSuccess
		{
			// Success needs both a connected link and a non-empty database id; being connected
			// alone is not enough.
			get{ return Protocol.State == ConnectionStatus.Connected && false == string.IsNullOrEmpty(GameProtocol.Login.DataBaseId); }
		}

		protected bool LoginFail
		{
			get{ return Protocol.State == ConnectionStatus.Failed; }
		}

		protected virtual void ServerEntriesViewOpen()
        {
			UICamera.ignoreAllEvents = false;

			serverEntrySelectView = UIController.Show<UIServerEntrySelect>().View;
            serverEntrySelectView.SetupWith(Protocol.ServerEntriesInfo);
			serverEntrySelectView.onServerSelected += OnPlayerServerSelect;
        }

		protected virtual void ServerEntriesViewClose()
        {
			UICamera.ignoreAllEvents = true;
			
			serverEntrySelectView.onServerSelected -= OnPlayerServerSelect;
			UIController.Close<UIServerEntrySelect>();
			serverEntrySelectView = null;
			serverSelected = null;
			// Resets play so the next wait for a pick starts fresh.
			play = false;
        }

		protected void OnPlayerServerSelect(string serverEntry)
		{
			var entry = Protocol.ServerEntriesInfo.ToList().Find(e => e.Id == serverEntry);
			// The id is stored even when it matches no entry; play turns true only if the protocol
			// then resolves an entry for it.
			Protocol.ServerEntryId = serverEntry;
			
			if(Protocol.ServerEntryInfo!=null)
			{
				play = true;
				serverSelected = serverEntry;
			}
			else
			{
				Debug.LogError("[AppStateLoginWithSelectingServer] cant find server entry " + serverEntry);
			}

			if(entry != null && entry.Rtt<0)
			{
				Debug.LogWarning("[AppStateLoginWithSelectingServer] latency is not defined ");
			}
		}
	}
}
