/*
 * Carries the server report at the end of an ad view: the ad type, transaction id, mapped watch
 * status and watched flag from args[0] to args[3]. With RepeatingCount set to 3, a cancel after
 * its 3-second life returns it to the queue, and Requester waits max(2, 5) = 5 seconds before
 * accepting it again.
 */
namespace App.Game.Requesting.Requests
{
	public class R_AdsWatchingEnd : RequestBase
	{
		public ConfigAdsTypes.AdsTypeID AdType
		{
			get;
			private set;
		}
		public string TransactionId
		{
			get;
			private set;
		}
		public ConfigAdsTypes.AdsWatchResult Status
		{
			get;
			private set;
		}
		public bool IsWatched
		{
			get;
			private set;
		}
		public override float TimeLife
		{
			get
			{
				return 3f;
			}
		}
		public override bool LoggingCompleteNotSuccessEnabled
		{
			get
			{
				return true;
			}
		}
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.AdType = (ConfigAdsTypes.AdsTypeID)args[0];
			this.TransactionId = (args[1] as string);
			this.Status = (ConfigAdsTypes.AdsWatchResult)args[2];
			this.IsWatched = (bool)args[3];
			this.RepeatingCount = 3;
			this.RepeatingPeriodTime = 2f;
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			// RepeatingTime is cleared on acceptance, so the earlier retry delay no longer holds
			// it back.
			this.RepeatingTime = 0f;
			visitor.VisitRequest(this);
		}
	}
}
