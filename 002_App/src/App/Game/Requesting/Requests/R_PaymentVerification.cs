/*
 * Sends a store receipt for verification and spreads the outcome. On completion it completes each
 * pending R_PurchaseRealPrice for the same product with the same result, reports to Store, and on
 * success records the transaction for analytics. Two static fields serialise verifications across
 * instances.
 */
using BW;
using BW.Types;
using PData;
using UI.Model;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace App.Game.Requesting.Requests
{
	public class R_PaymentVerification : RequestBase
	{
		private const int INDEX_STORE_NAME = 0;
		private const int INDEX_APPLICATION = 1;
		private const int INDEX_RECEIPT = 2;
		private const int INDEX_PRODUCT_ID = 3;
		private const int INDEX_TRANSACTION_ID = 4;
		private const int INDEX_PRODUCT_METADATA = 5;
		private const int INDEX_PRODUCT_RESTORING = 6;

		/// <summary>
		/// Shared by all instances: accepting is the request now being accepted, and
		/// acceptingTimeOver is the earliest realtime at which another may go.
		/// </summary>
		private static float acceptingTimeOver = 0;
		private static R_PaymentVerification accepting = null;

		//--------------------------

		public string ProductId { get; private set; }
		public StringList List { get; private set; }
		public string TransactionId { get; private set; }
		public ProductMetadata Meta { get; private set; }
		public string StoreId { get; private set; }

		//--------------------------

		public override float TimeLife
		{
			get { return 10f; }
		}

		public override bool LoggingCompleteNotSuccessEnabled
		{
			get { return true; }
		}

		public override bool IsAcceptDelaying
		{
			// Delays any other request while one is being accepted, and every request during the
			// cooldown; a completion at realtime 100 sets the cooldown end to 101.
			get { return (accepting != null && accepting.Id != this.Id) || Time.realtimeSinceStartup < acceptingTimeOver; }
		}

		public int IsRestoring { get; private set; }

		//--------------------------
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);

			// Only the first five arguments go into List, all as strings; the metadata and the
			// restoring flag are kept apart.
			this.List = new StringList {
				args[INDEX_STORE_NAME].ToString(),
				args[INDEX_APPLICATION].ToString(),
				args[INDEX_RECEIPT].ToString(),
				args[INDEX_PRODUCT_ID].ToString(),
				args[INDEX_TRANSACTION_ID].ToString()
			};

			this.StoreId = this.List[INDEX_STORE_NAME].ToString();
			this.ProductId = this.List[INDEX_PRODUCT_ID].ToString();
			this.TransactionId = this.List[INDEX_TRANSACTION_ID];
			this.Meta = args[INDEX_PRODUCT_METADATA] as ProductMetadata;
			this.IsRestoring = (bool)args[INDEX_PRODUCT_RESTORING] ? 1 : 0;

			this.RepeatingCount = 10; /* REPEATE_COUNT */
			this.RepeatingPeriodTime = 6; /* REPEATE_PERIOD_TIME */

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.RepeatingTime = 0;
			accepting = this;
			visitor.VisitRequest(this);
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			Debug.Log(this.Id + " [R_PaymentValidate] Complete " + this.ProductId);
			base.Complete(result, args);
			Requester.CompleteAll<R_PurchaseRealPrice>(result, (r) => r.ProductID == ProductId, args);
			// On failure, the first non-null string in args is passed as the error text; otherwise
			// an empty string is passed.
			Store.PaymentVerification(this.ProductId, result == eRequestResult.Success, result == eRequestResult.Failure ? ObjectArgsWrapper.GetFirstNotNullString(args) : string.Empty);

			acceptingTimeOver = Time.realtimeSinceStartup + 1f;
			accepting = null;

			if (result == eRequestResult.Success)
			{
				Analitics.Transaction(this.ProductId, this.Meta.localizedPrice, this.Meta.isoCurrencyCode, this.TransactionId);
			}

			this.List = null;
			this.Meta = null;
		}
	}
}
