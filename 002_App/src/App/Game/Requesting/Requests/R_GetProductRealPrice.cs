/*
 * Waits for the store to become ready, then looks up ProductMetadata for ProductID. It completes
 * with Success only when the store is ready and the lookup is non-null; FakeComplete supplies the
 * metadata directly.
 */
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace App.Game.Requesting.Requests
{
	public class R_GetProductRealPrice : RequestBase
	{
		public string ProductID { get; private set; }
		public ProductMetadata ProductData { get; private set; }

		public override float TimeLife
		{
			get { return -1f; }
		}

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.ProductID = (string)args[0];
			// The listener is added here and removed in Complete, so every completion path,
			// FakeComplete included, drops it.
			Store.WhenReadyEvent += this.OnStoreReady;

			return this;
		}

		private void OnStoreReady(StoreReadyResult result)
		{
			if (result.CompletedSuccess)
			{
				this.ProductData = Store.GetProductMeta(this.ProductID);
				if (this.ProductData != null)
				{
					this.Complete(eRequestResult.Success);
					return;
				}
			}
			this.Complete(eRequestResult.Failure);
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			Store.WhenReadyEvent -= this.OnStoreReady;
			base.Complete(result, args);
		}

		public void FakeComplete(ProductMetadata productData)
		{
			this.ProductData = productData;
			this.Complete(eRequestResult.Success);
		}
	}
}
