/*
 * Single-instance request that takes a Region from args[0] and sends it as a Blob of the UTF-8
 * bytes of Region.ToString(), built once in Init.
 */
using System.Text;
using BW.Types;

namespace App.Game.Requesting.Requests
{
	public class R_RegionUpdate : RequestBase
	{
		public Region Region { get; private set; }
		public Blob Blob { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);

			this.Region = (Region)args[0];
			this.Blob = new Blob() { buffer = Encoding.UTF8.GetBytes(this.Region.ToString()) };

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}

		public override bool IsSingle
		{
			get { return true; }
		}
	}
}
