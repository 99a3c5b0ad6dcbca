/*
 * A static facade that forwards every call and event subscription to the current IStore. That is a
 * StoreUndefinedController until LinkWith swaps in another one. Each event accessor subscribes to
 * whichever instance is current at that moment, so handlers added before LinkWith stay on the old
 * instance.
 */
using System;
using TagCloudCore;
using UnityEngine;
using UnityEngine.Purchasing;


namespace App.Game
{
	public class Store
	{
		/// <summary>
		/// The mobile controller converts the purchasing library's failure reason into this enum by
		/// cast, so the numeric values must stay aligned with that library's.
		/// </summary>
		public enum InitializationFailureReason {
			Unknown = -1,
			PurchasingUnavailable = 0,
			NoProductsAvailable = 1,
			AppNotKnown = 2
		}

		private static IStore instance = new StoreUndefinedController();

		public delegate void StoreDelegate<T>(T result) where T : IStoreResult;

		public static bool IsInitialized { get { return instance.IsInitialized; } }
		public static event StoreDelegate<StoreReadyResult> WhenReadyEvent {
			add { instance.WhenReadyEvent += value; }
			remove { instance.WhenReadyEvent -= value; }
		}
		public static event StoreDelegate<IStoreResult> OnNotifyEvent
		{
			add { instance.onNotify += value; }
			remove { instance.onNotify -= value; }
		}
		public static event System.Action<object[]> OnPaymentSuccess
		{
			add { instance.onPaymentSuccess += value; }
			remove { instance.onPaymentSuccess -= value; }
		}
		public static event System.Action<object[]> OnPaymentFail
		{
			add { instance.onPaymentFail += value; }
			remove { instance.onPaymentFail -= value; }
		}

		/// <summary>
		/// Call this before Initialize and before subscribing to events, because neither is carried
		/// over from the previous instance.
		/// </summary>
		public static void LinkWith(IStore store)
		{
			instance = store;
		}

		public static void Initialize(params object[] args)
		{
			instance.Initialize(args);
		}

		public static void BuyProductID(string productId)
		{
			instance.BuyProductID(productId);
		}

		/// <summary>
		/// In the controllers shown, productId arrives as args[0] and this args array as a nested
		/// object[] in args[1]. That is why their failure handlers read the error text from
		/// args[1][0].
		/// </summary>
		public static void PaymentVerification(string productId, bool success, params object[] args)
		{
			if (success)
			{
				instance.PaymentVerificationSuccess(productId, args);
			}
			else {
				instance.PaymentVerificationFail(productId, args);
			}
		}

		public static ProductMetadata GetProductMeta(string productId)
		{
			return instance.GetProductMeta(productId);
        }

        public static void RestoreTransactions()
        {
			instance.RestoreTransactions();
        }
	}
}
