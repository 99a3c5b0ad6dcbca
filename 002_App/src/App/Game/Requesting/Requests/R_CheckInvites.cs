/*
 * Checks invites once a valid session token is available: acceptance only subscribes to session
 * info from Gizmo.Auth, and the first valid token is stored and the request passed to the visitor.
 * An invalid token leaves the handler in place to wait for the next one. The request is cancelled
 * 10 seconds after acceptance and requeued 15 seconds later, with RepeatingCount set to 60.
 */
using Common;
using BelteDex;
namespace App.Game.Requesting.Requests
{
	public class R_CheckInvites : RequestBase
	{
		private IRequestVisitor visitor;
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
		public override float TimeLife
		{
			get
			{
				return 10f;
			}
		}
		public override bool IsSingle
		{
			get
			{
				return true;
			}
		}
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.RepeatingCount = 60;
			this.RepeatingPeriodTime = 15f;
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.visitor = visitor;
			this.RepeatingTime = 0f;
			Gizmo.Auth.GetSessionInfo+= new AuthenticateServiceCallback<ISessionInfo>(this.OnTokenRefresh);
		}
		public override void Repeat(float time)
		{
			// The handler is dropped before requeueing, so the next acceptance does not subscribe
			// it a second time.
			Gizmo.Auth.GetSessionInfo-= OnTokenRefresh;
			base.Repeat(time);
		}
		private void OnTokenRefresh(ISessionInfo result)
		{
			if (result.IsValidSessionToken)
			{
				Gizmo.Auth.GetSessionInfo-= OnTokenRefresh;
				this.SessionToken = result.SessionToken;
				this.visitor.VisitRequest(this);
				this.visitor = null;
			}
		}
		public override void Complete(eRequestResult result, params object[] args)
		{
			Gizmo.Auth.GetSessionInfo-= OnTokenRefresh;
			this.visitor = null;
			base.Complete(result, args);
		}
	}
}
