/*
 * Connects the app to Unity IAP. Initialize registers each configured external product as a
 * consumable and starts purchasing with this object as the listener. OnInitialized or
 * OnInitializeFailed then sets IsInitialized and raises onReady. A purchase goes through
 * BuyProductID, which records the id, then ProcessPurchase, which checks the receipt locally,
 * raises onPaymentSuccess and leaves the transaction pending. The purchase is confirmed only when
 * outside verification calls PaymentVerificationSuccess. Three id sets track each product from buy
 * to confirm, and ClearProductId empties them on every final outcome.
 */
using System;
using System.Collections.Generic;
using TagCloudCore;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using Type = System.Type;

namespace App.Game
{
	public class StoreMobileController :  IStore, IStoreListener
	{
		/// <summary>
		/// Ids bought through BuyProductID that have no outcome yet. They block a second purchase
		/// of the same id and let ProcessPurchase tell new purchases from restored ones.
		/// </summary>
		private HashSet<string> buyProductIds = new HashSet<string>();
		/// <summary>
		/// Ids that reached ProcessPurchase without a matching BuyProductID call, which are treated
		/// as restored.
		/// </summary>
		private HashSet<string> restoreProductIds = new HashSet<string>();

		/// <summary>
		/// Ids between ProcessPurchase and their verification outcome. A repeated callback for one
		/// of these returns Pending without being processed again.
		/// </summary>
		private HashSet<string> processProductIds = new HashSet<string>();

		public event System.Action<object[]> onPaymentSuccess = delegate { };
		public event System.Action<object[]> onPaymentFail = delegate { };
		public event Store.StoreDelegate<IStoreResult> onNotify = delegate { };
		event Store.StoreDelegate<StoreReadyResult> onReady = delegate { };

		#region Properties

		CrossPlatformValidator Validator { get; set; }
		IStoreController Controller { get; set; }
		IExtensionProvider Provider { get; set; }

		public bool IsInitialized { get; private set; }
		public PlatformId PlatfromID { get; private set; }

		/// <summary>
		/// Late subscribers are called immediately with a ready result once initialization has
		/// succeeded.
		/// </summary>
		public event Store.StoreDelegate<StoreReadyResult> WhenReadyEvent
		{
			add
			{
				onReady += value;
				if (IsInitialized) {
					value(new StoreReadyResult { IsReady = true });
				}
			}
			remove { onReady -= value; }
		}

		public string StoreName
		{
			get { return "google_play"; }
		}

		#endregion

		#region infractructure

		static void log(string msg, params object[] args)
		{
		}

		public void Configurate(PlatformId platfrom)
		{
			log("Configurate with platfrom id  " + platfrom );
			PlatfromID = platfrom;
		}

		#endregion

		#region Public interface

		public void Initialize(params object[] args)
		{
			log("Initialize  ");
			// Checks receipts locally against the platform key data, with the app identifier as
			// the expected bundle.
			var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

			log("create validator");
			Validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

			var products = ScriptableSingleton<GameConfigurator>.Instance.ExternalProducts;

			if(products != null && products.Count > 0 )
			{
				foreach (var lotId in products)
				{
                    log("ADD PRODUCT: LOT ID {0} STORE NAME {1}", lotId.Key, StoreName);
                    // Each product is registered under its lot id, with the same id as its
                    // store-specific id for StoreName.
                    builder.AddProduct(lotId.Key, ProductType.Consumable, new IDs {
                        { lotId.Key, StoreName }
                    });
                }
            } else
            {
                log("EXTERNAL LOTS IS EMPTY ");
            }

            UnityPurchasing.Initialize(this, builder);
        }

        /// <summary>
        /// Every path that does not start a purchase ends in PaymentFail with a reason prefix. A
        /// second tap while a purchase is open, for example, reports "cant_buy_product_duplicate"
        /// and shows a dialog.
        /// </summary>
        public void BuyProductID(string productId)
        {
            log("BuyProductID " + productId);
            string failReason = string.Empty;
            try
            {
                if (IsInitialized)
                {
                    Product product = Controller.products.WithID(productId);
                    if (product != null && product.availableToPurchase)
                    {
                        if (!buyProductIds.Contains(productId))
                        {
                            // The id is recorded before the purchase starts, so ProcessPurchase
                            // sees it as a fresh buy rather than a restore.
                            buyProductIds.Add(productId);
                            Controller.InitiatePurchase(product);
                            return;
                        }
                        else
                        {
                            failReason = "duplicate";
                        }
                    }
                    else
                    {
                        failReason = "no_product_or_not_available";
                    }
                }
                else
                {
                    failReason = "store_not_ready";
                }
            }
            catch (Exception ex)
            {
                failReason = ex.Message;
            }
            PaymentFail( productId, "cant_buy_product_" + failReason, true );
        }



        /// <summary>
        /// args must be product id, reason text and a boxed bool for the dialog flag. The unboxing
        /// cast throws if args[2] is missing or not a bool. The id is cleared before handlers run,
        /// so they can retry the purchase.
        /// </summary>
        public void PaymentFail(params object[] args)
        {
            string productId = args[0] as string;
            string reason = args[1] as string;
            bool needShowDialog = (bool)args[2];
            log("PaymentFail! " + productId + " reason " + reason);
            ClearProductId(productId);
            onPaymentFail(args);
            if (needShowDialog)
            {
            }
        }

        /// <summary>
        /// Called after outside verification accepts the receipt. It confirms the transaction that
        /// ProcessPurchase left pending and releases the id. Any exception becomes a verification
        /// failure, with the message wrapped in an array to match the layout that
        /// PaymentVerificationFail expects.
        /// </summary>
        public void PaymentVerificationSuccess(params object[] args)
        {
            var productId = args[0].ToString();
            try
            {
                log("PaymentVerificationSuccess! " + productId);
                var item = Controller.products.WithID(productId);
                Controller.ConfirmPendingPurchase(item);
                ClearProductId(productId);
            }
            catch (Exception ex)
            {
                PaymentVerificationFail(productId, new object[] { ex.Message });
                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Releases the id but does not confirm the pending transaction, so the store may deliver
        /// it to ProcessPurchase again later.
        /// </summary>
        public void PaymentVerificationFail(params object[] args)
        {
            var productId = args[0].ToString();
            string error = (args[1] as object[])[0].ToString();
           
            log("PaymentVerificationFail! " + productId + " error " + error);
            ClearProductId(productId);
            ReportException("PaymentVerificationFail! ", error);
        }
        #endregion

        void ClearProductId(string productId)
        {
            if (processProductIds.Contains(productId))
            {
                processProductIds.Remove(productId);
            }
            if (buyProductIds.Contains(productId))
            {
                buyProductIds.Remove(productId);
            }
            if (restoreProductIds.Contains(productId))
            {
                restoreProductIds.Remove(productId);
            }
        }

        public void PaymentSuccess(params object[] args)
        {
            
            log(" PaymentSuccess! ");
            onPaymentSuccess(args);
        }

        /// <summary>
        /// Works only after initialization and only on Apple platforms. It refreshes the app
        /// receipt and asks for restored transactions, which arrive through ProcessPurchase.
        /// Elsewhere the call does nothing.
        /// </summary>
        public void RestoreTransactions()
        {
            log("restore transactions initiate! ");
            if (!IsInitialized)
            {
                log("not iniailized! ");
                return;
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                   Application.platform == RuntimePlatform.OSXPlayer ||
                   Application.platform == RuntimePlatform.tvOS)
            {
                IAppleExtensions extensions = Provider.GetExtension<IAppleExtensions>();
                extensions.RefreshAppReceipt(iOSAppReceiptRefreshSuccess, iOSAppReceiptRefreshFail);
                extensions.RestoreTransactions(OnTransactionsRestored);
            }
        }

        void iOSAppReceiptRefreshSuccess(string receipt) {
            log("[StoreMobileController] iOSAppReceiptRefreshSuccess SUCCESS! \n" + receipt);
        }

        void iOSAppReceiptRefreshFail()
        {
            log("[StoreMobileController] iOSAppReceiptRefreshSuccess FAIL! \n");
            ReportException("iOSAppReceiptRefreshFail");
        }

        void OnTransactionsRestored(bool success)
        {
            log("restore transactions finished with result " + success);
            if (!success)
            {
                ReportException("OnTransactionsRestored");
            }
        }

        /// <summary>
        /// Controller and Provider must be stored before IsInitialized becomes true, because the
        /// other methods use them whenever that flag is set.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            log("OnInitialized SUCCESS!");
            Controller = controller;
            Provider = extensions;
            IsInitialized = true;

            IAppleExtensions appleExtensions = Provider.GetExtension<IAppleExtensions>();
            appleExtensions.RegisterPurchaseDeferredListener(iOSAskToBuyDeferredPurchaseNotification);

            onReady(new StoreReadyResult { IsReady = true });
        }

        void iOSAskToBuyDeferredPurchaseNotification(Product item) {
            log("Purchase deferred: " + item.definition.id);
            onNotify(new StoreAskToBuyNotify() { ProductAskToBuy = item });
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {

            log("OnInitialized FAIL! " + error);
            IsInitialized = false;
            Debug.Log("Billing failed to initialize!");
            switch (error)
            {
                case InitializationFailureReason.AppNotKnown:
                    log("Is your App correctly uploaded on the relevant publisher console?");
                    break;
                case InitializationFailureReason.PurchasingUnavailable:
                    // Ask the user if billing is disabled in device settings.
                    log("Billing disabled!");
                    break;
                case InitializationFailureReason.NoProductsAvailable:
                    // Developer's product catalog is missing.
                    log("No products available for purchase!");
                    break;
            }

            onReady(new StoreReadyResult { Error = error.ToString(), IsReady = false });
            // The cast relies on the two failure enums sharing numeric values.
            onNotify(new StoreInitializationFailureNotify { Reason = (Store.InitializationFailureReason)error });
            ReportException("InitializeFailed {0}", error);
        }

        /// <summary>
        /// Every reason reports the failure with a dialog. PurchasingUnavailable also raises a
        /// notification that reuses the initialization-failure type.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            log("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason);
            bool needShowDialog = true;
            switch (failureReason)
            {
                case PurchaseFailureReason.DuplicateTransaction:
                    break;
                case PurchaseFailureReason.ProductUnavailable:
                    break;
                case PurchaseFailureReason.ExistingPurchasePending:
                    break;
                case PurchaseFailureReason.PaymentDeclined:
                    break;
                case PurchaseFailureReason.PurchasingUnavailable:
                    onNotify(new StoreInitializationFailureNotify { Reason = Game.Store.InitializationFailureReason.PurchasingUnavailable });
                    break;
                case PurchaseFailureReason.SignatureInvalid:
                    break;
                case PurchaseFailureReason.Unknown:
                    break;
                case PurchaseFailureReason.UserCancelled:
                    needShowDialog = true;
                    break;

            }
            PaymentFail(product.definition.id, failureReason.ToString(), needShowDialog);
        }

        /// <summary>
        /// Returning Pending keeps the transaction open until PaymentVerificationSuccess confirms
        /// it. Returning Complete after a failed receipt check closes it without granting anything.
        /// A purchase delivered at startup with no BuyProductID call, for example, is marked
        /// restored, passes the check, and raises onPaymentSuccess with the flag set to true.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            string productId = args.purchasedProduct.definition.id;

            if (processProductIds.Contains(productId))
            {
                return PurchaseProcessingResult.Pending;
            }

            bool isRestored = false;
            if (!buyProductIds.Contains(productId))
            {
                isRestored = true;
                restoreProductIds.Add(productId);
            }

            processProductIds.Add(productId);

            string currentReceipt = args.purchasedProduct.receipt;
            string currentTransactionId = args.purchasedProduct.transactionID;
            log("ProcessPurchase productId {0} transactionId {1} availableToPurchase {2} ! ",productId, currentTransactionId, args.purchasedProduct.availableToPurchase);

            string realReceiptTransactionId = string.Empty;
            bool realReceiptHasProductId = false;
            if (ValidateReceipt(productId, currentReceipt, out realReceiptHasProductId, out realReceiptTransactionId))
            {
                PaymentSuccess(StoreName, Application.productName, currentReceipt, productId, currentTransactionId, args.purchasedProduct.metadata, isRestored);
                return PurchaseProcessingResult.Pending;
            }
            PaymentFail(productId, "not_valid_receipt", true);

            return PurchaseProcessingResult.Complete;
        }

        public ProductMetadata GetProductMeta(string productId)
        {
            if (IsInitialized)
            {
                Product item = Controller.products.WithID(productId);
                return item != null && item.availableToPurchase ? item.metadata : null;
            }
            return null;
        }

        /// <summary>
        /// https://codelabs.developers.google.com/codelabs/android-trivialdrive-and-unity/index.html?index=..%2F..%2Fmaster#17
        /// </summary>
        bool ValidateReceipt(string productId, string receipt, out bool receiptHasProductId, out string receiptTransactionId)
        {
            receiptHasProductId = false;
            receiptTransactionId = string.Empty;
            bool result = false;
            try
            {
               
                IPurchaseReceipt[] allProductReceipts = Validator.Validate(receipt);
                foreach (IPurchaseReceipt productReceipt in allProductReceipts) {
                    log("ValidateReceipt productReceipt.productID {0} productReceipt.purchaseDate {1} productReceipt.transactionID {2}", productReceipt.productID, productReceipt.purchaseDate, productReceipt.transactionID);
                    GooglePlayReceipt googleReceipt = productReceipt as GooglePlayReceipt;
                    if (googleReceipt != null)
                    {                        
                        log("google transactionID {0} purchaseState {1} purchaseState {2} purchaseDate {3}", googleReceipt.transactionID, googleReceipt.purchaseState, googleReceipt.purchaseToken, googleReceipt.purchaseDate);      
                    }
                    
                    if (productReceipt.productID == productId) {
				        receiptHasProductId = true;
				        receiptTransactionId = productReceipt.transactionID;
				        break;
                    }
                }

                result = receiptHasProductId;
            }
            catch
            {
                // Invalid receipt, don't unlock content.
            }

            return result;
        }

        /// <summary>
        /// Without format arguments the exception is built from the text alone. Either way it is
        /// logged as an exception so it shows up in error reporting.
        /// </summary>
        void ReportException(string format, params object[] args)
        {
            var exception = args != null && args.Length > 0 ? new StoreException("[] " + format, args) : new StoreException("[] " + format);
            Debug.LogException(exception);
            log(format, args);
        }
    }
}
