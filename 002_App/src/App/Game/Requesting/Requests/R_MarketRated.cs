/*
 * Single request carrying a rating value from args[0], which must be a boxed int, because the cast
 * unboxes before widening to long; the value is logged at creation.
 */
namespace App.Game.Requesting.Requests
{
	using UnityEngine;
	public class R_MarketRated : RequestBase
	{
		public long Rated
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
			this.Rated = (int)args[0];
			global::UnityEngine.Debug.Log("[R_MarketRated] " + this.Rated);
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.RepeatingTime = 0f;
			visitor.VisitRequest(this);
		}
	}
}
