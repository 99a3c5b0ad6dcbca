/*
 * A do-nothing IStore named "undefined": configuration, initialization, purchases, payment
 * callbacks and restore all return without effect, GetProductMeta returns null, IsInitialized is
 * never set and so stays false, and none of its events are raised. It lets callers hold an IStore
 * when no platform store applies.
 */
using System;
using UnityEngine.Purchasing;

namespace App.Game
{
    public class StoreUndefinedController : IStore
    {
        public StoreUndefinedController()
        {
        }

        /// <summary>
        /// Declared to satisfy the interface; nothing here invokes it.
        /// </summary>
        public event Action<object[]> onProductMeta;

        public UnityEngine.Purchasing.ProductMetadata GetProductMeta(string productId)
        {
            return null;
        }

        public bool IsInitialized { get; private set; }

        public string StoreName
        {
            get { return "undefined"; }
        }

        public event Store.StoreDelegate<StoreReadyResult> WhenReadyEvent;
        public event Store.StoreDelegate<IStoreResult> onNotify;
        public event Action<object[]> onPaymentSuccess;
        public event Action<object[]> onPaymentFail;

        public void Configurate(PlatformId platform)
        {
            
        }
        
        public void Initialize(params object[] args)
        {
            
        }

        public void BuyProductID(string productId)
        {
            
        }

        public void PaymentFail(params object[] args)
        {
            
        }

        public void PaymentSuccess(params object[] args)
        {
            
        }

        public void PaymentVerificationSuccess(params object[] args)
        {
            
        }

        public void PaymentVerificationFail(params object[] args)
        {
            
        }

        public void RestoreTransactions()
        {
            
        }
    }
}
