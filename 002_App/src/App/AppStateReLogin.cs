using System.Collections;
using System.Collections.Generic;
using App.Net;

namespace App
{
	/// <summary>
	/// Logs in again on the stored server, then moves to the state that matches the protocol state.
	/// </summary>
	public sealed class AppStateReLogin : AppStateLogin
    {
		public AppStateReLogin(IAppStateTransitionView transitionView) : base(transitionView)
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

			RegisterEventsLogin();

			Protocol.Login(true);
			// Polls once per frame until the connection ends as connected or failed.
			while (Protocol.State != ConnectionStatus.Connected && Protocol.State != ConnectionStatus.Failed)
			{
				yield return null;
			}
			// A failed attempt waits for the fail pop-up's retry (Protocol.Login(true)) and for that attempt's end:
			// a failed state has no Next and would leave the app on the loading screen.
			while (Protocol.State == ConnectionStatus.Failed)
			{
				yield return new UnityEngine.WaitWhile(() => Protocol.State == ConnectionStatus.Failed);
				yield return new UnityEngine.WaitWhile(() => Protocol.State != ConnectionStatus.Connected && Protocol.State != ConnectionStatus.Failed);
			}

			UnRegisterEventsLogin();

			if(Protocol.State == ConnectionStatus.Failed)
			{
				IsDone = false;
				yield break;
			}

            yield return GameProtocol.AppStateWaiting();

			view.ActiveProgressPanel = false;

			IsDone = true;
		}
	}
}
