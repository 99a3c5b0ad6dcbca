using System;
using TagCloudCore;
using UnityEngine;
using UnityEngine.Purchasing;
using System.Collections.Generic;

namespace App.Game
{
	public class StoreEditorController : IStore {

		/// <summary>
		/// Static, so transaction numbers keep rising across all instances for the lifetime of the
		/// process.
		/// </summary>
		private static int TRANSACTION_ID = 0;

		event Store.StoreDelegate<StoreReadyResult> onReady = delegate { };
		public event Store.StoreDelegate<IStoreResult> onNotify = delegate { };
		public event Action<object[]> onPaymentSuccess = delegate { };
		public event Action<object[]> onPaymentFail = delegate { };

		/// <summary>
		/// Each platform entry loads the same catalog resource. A platform missing from the map
		/// makes Configurate's lookup throw, and the catch logs it.
		/// </summary>
		private Dictionary<PlatformId, Func<PlatformId, ProductCatalog>> ProductCatalogs = new Dictionary<PlatformId, Func<PlatformId, ProductCatalog>>() {
			{ PlatformId.android, (platfrom) => { return ProductCatalog.FromTextAsset(Resources.Load<TextAsset>("IAPProductCatalog")); } },
			{ PlatformId.ios, (platfrom) => { return ProductCatalog.FromTextAsset(Resources.Load<TextAsset>("IAPProductCatalog")); } },
			{ PlatformId.editor, (platfrom) => { return ProductCatalog.FromTextAsset(Resources.Load<TextAsset>("IAPProductCatalog")); } }
		};

		/// <summary>
		/// A handler added after initialization is called right away with a ready result, so late
		/// subscribers still learn that the store is ready.
		/// </summary>
		public event Store.StoreDelegate<StoreReadyResult>  WhenReadyEvent {
			add
			{
				onReady += value;
				if (IsInitialized)
				{
					value(new StoreReadyResult { IsReady = true });
				} 
			}
			remove { onReady -= value; }
		}

		public bool IsInitialized
		{
			get;
			private set;
		}

		public string StoreName
		{
			get { return "test_store"; }
		}

		Dictionary<string, ProductMetadata> ProductsMeta { get; set; }

		/// <summary>
		/// Must run before BuyProductID. Otherwise ProductsMeta is null and the metadata lookup
		/// there throws.
		/// </summary>
		public void Configurate(PlatformId platfrom)
		{
			ProductsMeta = new Dictionary<string, ProductMetadata>();

			try
			{
				var productCatalog = ProductCatalogs[platfrom](platfrom);
				foreach (var item in productCatalog.allProducts)
				{
					// Android uses the Google price value, and every other platform uses the Apple
					// price tier as the price. A value of 0.99, for example, gives the price
					// string "0.99$".
					decimal price = platfrom == PlatformId.android ? item.googlePrice.value : item.applePriceTier;
					string currencyCode = "US";
					string priceString = string.Format("{0}$", price);
					string title = item.defaultDescription.Title;
					string description = item.defaultDescription.Description;

					var productMeta = new ProductMetadata(priceString, title, description, currencyCode, price);
					// A duplicate product id makes Add throw. The catch then stops the loop, and
					// only the products added before it remain.
					ProductsMeta.Add(item.id, productMeta);
				}
			}
			catch (Exception e)
			{
				Debug.LogError("[StoreEditorController] cant configurate: " + e);
			}
		}

		public void Initialize(params object[] args)
		{
			OnInitialized(true);
		}

		void OnInitialized(bool success)
		{
			IsInitialized = success;
			onReady(new StoreReadyResult { IsReady = success });
            if (!success)
            {
            }
		}

        public void BuyProductID(string productId)
		{
			// The argument layout matches what the mobile controller passes on success: store
			// name, app name, receipt, product id, transaction id, metadata, and a restored flag.
			// Here the flag is always false. An id missing from ProductsMeta throws
			// KeyNotFoundException.
			PaymentSuccess(new object[]{
                StoreName,
                Application.productName,
                "editor_receipt_product",
                productId, 
                TRANSACTION_ID++,
                ProductsMeta[productId],
                false
            });
		}

		public ProductMetadata GetProductMeta(string productId)
		{
			if (IsInitialized)
			{
				// Returns null instead of throwing for an unknown id, for a missing configuration,
				// or before initialization.
				return ProductsMeta != null && ProductsMeta.ContainsKey(productId) ? ProductsMeta[productId] : null;
			}
			return null;
		}

        public void PaymentSuccess(params object[] args)
        {
            Debug.Log("[StoreEditorController]  PaymentSuccess " + args[0]);
            onPaymentSuccess(args);
        }

        public void PaymentVerificationSuccess(params object[] args)
        {
            Debug.Log("[StoreEditorController] PaymentVerificationSuccess! " + args[0]);
        }

        public void PaymentVerificationFail(params object[] args)
        {
            // Expects the error text as the first element of a nested array in args[1], the shape
            // Store.PaymentVerification produces.
            string err = (args[1] as object[])[0].ToString();
            Debug.Log("[StoreEditorController] PaymentVerificationFail! "+ args[0] + " error " + err);
        }

        public void RestoreTransactions()
        {
            Debug.Log("[StoreEditorController] restore transactions initiate..");
        }

        public void PaymentFail(params object[] args)
        {
            onPaymentFail(args);
        }
    }

}
