/*
 * Cleanup request started by R_FacebookLink after a failed link. It logs out of the social
 * network, asks the server to unlink, then unlinks through Gizmo, moving on whatever each step
 * returns. It has no Facebook check, and its Complete always resets the UI model and switches to
 * the relogin state.
 */
using App.Net;
using App.Net.Social;
using App.UI.Native;
using BelteDex;

namespace App.Game.Requesting.Requests
{
	public class R_FacebookUnLinkWhenLinkFail : RequestBase
	{
		private ILogger log = new LoggerUnity();

		public R_FacebookUnLinkWhenLinkFail() : base()
		{

		}

		public override float TimeLife
		{
			get
			{
				return 60;
			}
		}

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);

			log.Configurate("R_FacebookUnLinkWhenLinkFail");

			UICamera.ignoreAllEvents = true;
			UIController.Show<UISocialLinking>();

			return this;
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			log.d("Complete", result);
			UICamera.ignoreAllEvents = false;
			UIController.Close<UISocialLinking>();

			global::UI.Model.UI_Model.IsReset = true;
			AppStateSwitcher.ReLoginState.ToActive();

			base.Complete(result, args);
		}


		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);

			if (Result == eRequestResult.None)
			{
				SocialNetwork.Logout(OnUnlink_FB);
			}
		}

		public void OnUnlink_FB(LogoutResult result)
		{
			log.d("OnUnlink_FB", result);
			Requester.Add<R_SocialNetworkUnLink>(result).WhenCompleteEvent += OnUnlink_BW;
		}
		
		public void OnUnlink_BW(IRequest request, eRequestResult result)
		{
			log.d("OnUnlink_BW", result);
			request.WhenCompleteEvent -= OnUnlink_BW;
			Gizmo.Facebook.UnLink(OnUnLink_MS);
		}

		private void OnUnLink_MS(UnlinkFacebookResult result)
		{
			log.d("OnUnLink_MS", result);
			// The Gizmo result is not inspected, so reaching this point always completes the
			// request with Success.
			Complete(eRequestResult.Success);
		}
	}
}
