/*
 * Single request uploading the conversion data string from args[0], which is logged as a warning
 * at creation. With RepeatingCount set to 10, a cancel requeues it 30 seconds later, and
 * AcceptVisitor clears RepeatingTime on each acceptance.
 */
namespace App.Game.Requesting.Requests
{
	public class R_MarketingConversionDataUpload : RequestBase
	{
		public string ConversationData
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
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.ConversationData = (args[0] as string);
			this.RepeatingCount = 10;
			this.RepeatingPeriodTime = 30f;
			UnityEngine.Debug.LogWarning("[R_MarketingConversionDataUpload] ConversationData " + this.ConversationData);
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.RepeatingTime = 0f;
			visitor.VisitRequest(this);
		}
	}
}
