/*
 * Single request that registers a push token from args[0] with Gizmo.Notifications when Requester
 * accepts it, and passes itself to the visitor only after the service reports success; a failed
 * reply completes it as Failure. With a TimeLife of -1 it never expires in Requester.Update.
 */
using Common;
namespace App.Game.Requesting.Requests
{
	public class R_SetPushTokenFCM : RequestBase
	{
		private IRequestVisitor visitor;
		public string Token
		{
			get;
			private set;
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
				return -1f;
			}
		}
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.Token = (args[0] as string);
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.visitor = visitor;
			BelteDex.Gizmo.Notifications.onSetPushTokenResult+= this.OnSetPushToken;
			BelteDex.Gizmo.Notifications.SetPushToken(this.Token, MSConfigCommmon.NotificationsType.NotificationsPushTypeFcm, 100, 3600f);
		}
		private void OnSetPushToken(BelteDex.Response<MSNotifications.SetPushTokenResponse> result)
		{
			BelteDex.Gizmo.Notifications.onSetPushTokenResult-= OnSetPushToken;
			if (result.Success)
			{
				this.visitor.VisitRequest(this);
				this.visitor = null;
				return;
			}
			this.Complete(eRequestResult.Failure, new object[0]);
		}
		public override void Complete(eRequestResult result, params object[] args)
		{
			// The handler and the visitor are dropped after the base completion, so a reply that
			// arrives later cannot reach the visitor.
			base.Complete(result, args);
			BelteDex.Gizmo.Notifications.onSetPushTokenResult-= OnSetPushToken;
			this.visitor = null;
		}
	}
}
