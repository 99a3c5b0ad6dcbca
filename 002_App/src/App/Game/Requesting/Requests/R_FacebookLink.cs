/*
 * Links the account to Facebook through a chain of steps: a social-network login, a server link
 * through R_SocialNetworkLink, then a Gizmo.Facebook link with the stored token. Init blocks input
 * and shows the linking screen, and AcceptVisitor starts the login, whose callbacks drive each
 * next step. If the server reports a social-network conflict, a yes/no dialog lets the player
 * switch to the other account or force the link onto the current one. Every failed step goes
 * through CompleteFail.
 */
using System;
using App.Net;
using App.Net.Social;
using App.UI.Native;
using BW;
using BelteDex;

namespace App.Game.Requesting.Requests
{
	public class R_FacebookLink : RequestBase
	{
		private ILogger log = new LoggerUnity();

		private LoginResult LoginResult { get; set; }

		public R_FacebookLink() : base()
		{

		}

		public override float TimeLife
		{
			get
			{
				return -1;
			}
		}

		public override bool IsSingle 
		{
			get
			{
				return true;
			}
		}

		private string TokenFacebook
		{ 
			get
			{ 
				return SocialNetwork.Current.Token;
			}
		}

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);

			log.Configurate("R_FacebookLink");

			// Outside Facebook the request fails at once. Otherwise Result stays None, and both
			// the next check and AcceptVisitor use that to decide whether to begin the flow.
			if (!SocialNetwork.IsFacebook)
			{
				Result = eRequestResult.Failure;
			}

			if (Result == eRequestResult.None)
			{
				UICamera.ignoreAllEvents = true;
				UIController.Show<UISocialLinking>();
			}

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
	
			if (Result == eRequestResult.None)
			{
				SocialNetwork.Login(OnLink_FB);
			}
		}

		/// <summary>
		/// Completion is deferred: an unlink-and-relogin request runs first, and OnUnLink completes
		/// this one with Failure only when that request finishes, whatever its result.
		/// </summary>
		private void CompleteFail()
		{
			Requester.Add<R_FacebookUnLinkWhenLinkFail>().WhenCompleteEvent += OnUnLink;
		}

		private void OnUnLink(IRequest request, eRequestResult arg2)
		{
			request.WhenCompleteEvent -= OnUnLink;
			Complete(eRequestResult.Failure);
		}

		private void CompleteSuccess()
		{
			this.Complete(eRequestResult.Success, null);
		}

		/// <summary>
		/// Every completion path ends here, so input is re-enabled and the linking screen closed
		/// before handlers run in base.Complete.
		/// </summary>
		public override void Complete(eRequestResult result, params object[] args)
		{
			log.d("Complete", result);
			UICamera.ignoreAllEvents = false;
			UIController.Close<UISocialLinking>();
			base.Complete(result, args);
		}

		public void OnLink_FB(LoginResult result)
		{
			log.d("OnLink_FB", result);

			LoginResult = result;

			if (LoginResult.IsCompletedSuccess)
			{
				// The second argument is 0 on this first attempt; the forced branch of the
				// conflict dialog sends 1 instead.
				Requester.Add<R_SocialNetworkLink>(LoginResult, 0).WhenCompleteEvent += OnLink_BW;
			} 
			else
			{
				CompleteFail();
			}
		}

		private void OnLink_BW(IRequest request, eRequestResult result)
		{
			log.d("OnLink_BW", result);

			R_SocialNetworkLink requestTyped = (R_SocialNetworkLink)request;
			requestTyped.WhenCompleteEvent -= OnLink_BW;

			// A conflict is recognised only on Failure with ResultArgs present, by the error code
			// in ResultArgs[2]. In that case ResultArgs[0] holds the serialized account that is
			// already linked, and any other failure falls through to CompleteFail.
			if (result == eRequestResult.Failure && requestTyped.ResultArgs != null && (AccountCommands.ERRORS)requestTyped.ResultArgs[2] == AccountCommands.ERRORS.ResSocialNetworkConflict)
			{
				OnLinkConflict_BW(requestTyped.ResultArgs[0] as byte[]);
				return;
			}
			else if (result == eRequestResult.Success)
			{
				log.d("GizmoLink");
				Gizmo.Facebook.Link(this.TokenFacebook, true, OnLink_MS, 3, 45f);
				return;
			}
			CompleteFail();
		}

		private void OnLink_MS(IFacebookResult result)
		{
			log.d("OnLink_MS", result);
			if (result.Success)
			{
				CompleteSuccess();
			} else
			{
				CompleteFail();
			}
		}
		
		private void OnLinkConflict_BW(byte[] res)
		{
			log.d("OnLinkConflict_BW");

			// Input and the linking screen are released while the modal dialog waits, and shown
			// again once an answer starts a new step.
			UICamera.ignoreAllEvents = false;
			UIController.Close<UISocialLinking>();

			string nameAcc = string.Empty;
			uint MaxScore = 0;

			SocialNetworkData.FacebookAccount acc = SocialNetworkData.FacebookAccount.Parser.ParseFrom(res);
			if (acc != null)
			{
				nameAcc = acc.Name;
				MaxScore = acc.MaxScore;
			}

			Fish2.UI.Common.Elements.Tags.UI_TagTree.Open(Fish2.UI.Common.Elements.Tags.UI_Tag.ModalMessageBoxYesNo,
				Language.Get("COMMON_QUESTION_SOCIAL_RESOLVE_CONFLICT_TITLE"),
				string.Format(Language.Get("COMMON_QUESTION_SOCIAL_RESOLVE_CONFLICT_DESCRIPTION"), nameAcc, MaxScore),
				Language.Get("COMMON_QUESTION_SOCIAL_RESOLVE_CONFLICT_BTN_YES_TEXT"),
				Language.Get("COMMON_QUESTION_SOCIAL_RESOLVE_CONFLICT_BTN_NO_TEXT"),
				(Action<bool?>)OnLinkConflict_BW_Resolved);
		}

		private void OnLinkConflict_BW_Resolved(bool? yes)
		{
			// Yes links with false and, on success, resets the UI model and switches to relogin.
			// No resends the server link with 1 and then links with true. A null answer fails the
			// request.
			if (yes == true)
			{
				log.d("[OnLinkConflict_BW_Resolved] LOGIN TO ANOTHER ACCOUNT!!!!", yes);
				UICamera.ignoreAllEvents = true;
				UIController.Show<UISocialLinking>();
				Gizmo.Facebook.Link(this.TokenFacebook, false, OnLinkConflict_MSWithRelogin, 3, 45f);
			} 
			else if (yes == false)
			{
				log.d("[OnLinkConflict_BW_Resolved] LINK FORCE TO CURRENT ACCOUNT!!!!");
				UICamera.ignoreAllEvents = true;
				UIController.Show<UISocialLinking>();
				Requester.Add<R_SocialNetworkLink>(this.LoginResult, 1).WhenCompleteEvent += OnLinkConflict_BWLinkForce;
			} 
			else
			{
				log.d("[OnLinkConflict_BW_Resolved] FAILURE!!!!");
				CompleteFail();
			}
		}
		
		private void OnLinkConflict_BWLinkForce(IRequest request, eRequestResult result)
		{
			log.d("OnLinkConflict_BWLinkForce", result);
			request.WhenCompleteEvent -= OnLinkConflict_BWLinkForce;
			if (result == eRequestResult.Success)
			{
				Gizmo.Facebook.Link(this.TokenFacebook, true, OnLinkConflict_MS, 3, 45f);
			} 
			else
			{
				CompleteFail();
			}
		}

		private void OnLinkConflict_MS(IFacebookResult result)
		{
			log.d("OnLinkConflict_MS", result);
			if (result.Success)
			{
				CompleteSuccess();
			} else
			{
				CompleteFail();
			}
		}
		
		private void OnLinkConflict_MSWithRelogin(IFacebookResult result)
		{
			log.d("OnLinkConflict_MSWithRelogin", result);

			if (result.Success)
			{
				global::UI.Model.UI_Model.IsReset = true;
				AppStateSwitcher.ReLoginState.ToActive();
				CompleteSuccess();
			} 
			else
			{
				CompleteFail();
			}
		}
	}
}
