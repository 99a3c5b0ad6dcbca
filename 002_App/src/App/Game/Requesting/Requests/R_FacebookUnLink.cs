/*
 * Unlinks Facebook in three steps: a social-network logout started from AcceptVisitor, a
 * server-side R_SocialNetworkUnLink, then a Gizmo.Facebook unlink. A failed logout or server step
 * completes with Failure at once. The last step completes with the Gizmo result.
 */
using App.Net;
using App.Net.Social;
using App.UI.Native;
using BelteDex;

namespace App.Game.Requesting.Requests
{
	public class R_FacebookUnLink : RequestBase
	{
		private ILogger log = new LoggerUnity();

		public override bool IsSingle
		{
			get
			{
				return true;
			}
		}

		public override float TimeLife
		{
			get
			{
				return -1;
			}
		}

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);

			log.Configurate("R_FacebookUnLink");

			if (!SocialNetwork.IsFacebook)
			{
				Result = eRequestResult.Failure;
			}

			if (Result == eRequestResult.None)
			{
				UICamera.ignoreAllEvents = false;
				UIController.Show<UISocialLinking>();
			}

			return this;
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			log.d("Complete", result);
			UICamera.ignoreAllEvents = false;
			UIController.Close<UISocialLinking>();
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
			log.d("Complete", result);

			if (result.IsCompletedSuccess)
			{
				Requester.Add<R_SocialNetworkUnLink>(result).WhenCompleteEvent += OnUnlink_BW;
			} 
			else
			{
				Complete(eRequestResult.Failure);
			}
		}

		public void OnUnlink_BW(IRequest request, eRequestResult result)
		{
			log.d("OnUnlink_BW", result);

			request.WhenCompleteEvent -= OnUnlink_BW;

			if (result == eRequestResult.Success)
			{
				Gizmo.Facebook.UnLink(OnUnLink_MS);
			} 
			else
			{
				Complete(eRequestResult.Failure);
			}
		}

		private void OnUnLink_MS(UnlinkFacebookResult result)
		{
			log.d("OnUnLink_MS", result);
			// Complete runs first, so handlers fire before the UI model reset and the switch to
			// relogin. The reset and switch happen on both success and failure.
			Complete(result.Success ? eRequestResult.Success : eRequestResult.Failure);
			global::UI.Model.UI_Model.IsReset = true;
			AppStateSwitcher.ReLoginState.ToActive();
		}
	}
}
