/*
 * In-app store contract over Unity Purchasing. It covers initialization with a ready event,
 * product metadata lookup, purchases, restores, and untyped payment success, failure and
 * verification calls with matching events.
 */
using System;
using UnityEngine.Purchasing;

namespace App.Game
{
    public interface IStore
    {
        event Store.StoreDelegate<StoreReadyResult> WhenReadyEvent;
        
        event Store.StoreDelegate<IStoreResult> onNotify;
        
        ProductMetadata GetProductMeta(string productId);
        
        bool           IsInitialized { get; }

        void           Initialize(params object[] args);

        string         StoreName { get; }

        void           Configurate(PlatformId platform);

        /// <summary>
        /// Payloads are object arrays, so the code that raises an event and its handlers must agree
        /// on element order and types.
        /// </summary>
        event Action<object[]>      onPaymentSuccess;
        event Action<object[]>      onPaymentFail;

        void                        BuyProductID(string productId);
        
        void                        PaymentFail(params object[] args);

        void                        PaymentSuccess(params object[] args);

        void                        PaymentVerificationSuccess(params object[] args);

        void                        PaymentVerificationFail(params object[] args);

        void                        RestoreTransactions();
    }
}
