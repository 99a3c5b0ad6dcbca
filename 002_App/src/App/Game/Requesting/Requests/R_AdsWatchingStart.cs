/*
 * Carries the server report that an ad view is starting, with the ad type and transaction id from
 * args[0] and args[1] and a fixed StartWatching result. It is cancelled 5 seconds after acceptance
 * and then requeued for another try 5 seconds later, because its 2-second period is raised to
 * Requester's 5-second minimum.
 */
namespace App.Game.Requesting.Requests
{
	public class R_AdsWatchingStart : RequestBase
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
		public ConfigAdsTypes.AdsWatchResult AdsResult
		{
			get;
			private set;
		}
		public override float TimeLife
		{
			get
			{
				return 5f;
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
			this.AdsResult = ConfigAdsTypes.AdsWatchResult.StartWatching;
			this.RepeatingCount = 3;
			this.RepeatingPeriodTime = 2f;
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.RepeatingTime = 0f;
			visitor.VisitRequest(this);
		}
	}
}
