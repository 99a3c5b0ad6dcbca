/*
 * Activates an invite code in three stages: the code from args[0] is sent to Gizmo.Invites when
 * Requester accepts the request, a successful reply then waits for session info from Gizmo.Auth,
 * and only a valid session token passes the request on to the visitor. A Success result is not
 * final at once: Complete queues an R_CheckInvites request and finishes this one as Success when
 * that request ends. Any failure along the way completes the request with Failure. Complete first
 * drops both event handlers, so no late reply can act on a finished request.
 */
using Common;
using BelteDex;
using MSConfigCommmon;
using MSInvites;
using System;
namespace App.Game.Requesting.Requests
{
	public class R_ActivateInviteCode : RequestBase
	{
		private IRequestVisitor visitor;
		public Response<ActivateInviteCodeResponse> Response
		{
			get;
			private set;
		}
		public bool NotValid
		{
			get
			{
				return this.Response != null && this.Response.Code == 20L;
			}
		}
		public string Code
		{
			get;
			private set;
		}
		public string SessionToken
		{
			get;
			private set;
		}
		public string VersionClient
		{
			get
			{
				return AppConfigurator.VersionClient;
			}
		}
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
				return 60f;
			}
		}
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.Code = (string)args[0];
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.visitor = visitor;
			Gizmo.Invites.onActivateInviteCodeResult+= new ServiceResponse<ActivateInviteCodeResponse>(this.OnActivateInviteCode);
			Gizmo.Invites.ActivateInviteCode(this.Code, 3, 15f);
		}
		private void OnActivateInviteCode(Response<ActivateInviteCodeResponse> result)
		{
			Gizmo.Invites.onActivateInviteCodeResult-= OnActivateInviteCode;
			this.Response = result;
			if (result.Success)
			{
				// The visitor is not called here; Auth_GetSessionInfo calls it once a session
				// token arrives.
				Gizmo.Auth.GetSessionInfo+= new AuthenticateServiceCallback<ISessionInfo>(this.Auth_GetSessionInfo);
			}
			else
			{
				this.Complete(eRequestResult.Failure, new object[0]);
			}
		}
		private void Auth_GetSessionInfo(ISessionInfo result)
		{
			Gizmo.Auth.GetSessionInfo-= Auth_GetSessionInfo;
			if (result.IsValidSessionToken)
			{
				this.SessionToken = result.SessionToken;
				this.visitor.VisitRequest(this);
				this.visitor = null;
				return;
			}
			this.Complete(eRequestResult.Failure, new object[0]);
		}
		public override void Complete(eRequestResult result, params object[] args)
		{
			Gizmo.Invites.onActivateInviteCodeResult-= OnActivateInviteCode;
			Gizmo.Auth.GetSessionInfo-= Auth_GetSessionInfo;
			this.visitor = null;
			if (result != eRequestResult.Success)
			{
				base.Complete(result, args);
				return;
			}
			// R_CheckInvites is single, so this may subscribe to an already queued instance rather
			// than a new one.
			Requester.Add<R_CheckInvites>(new object[0]).WhenCompleteEvent+= new Action<IRequest, eRequestResult>(this.OnCheckInvites);
		}
		private void OnCheckInvites(IRequest request, eRequestResult eRequestResult)
		{
			request.WhenCompleteEvent-= OnCheckInvites;
			// The R_CheckInvites result is ignored, and this request always ends as Success here.
			base.Complete(eRequestResult.Success, new object[0]);
		}
	}
}
