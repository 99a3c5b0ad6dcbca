// Stand-in for Unity IAP (UnityEngine.Purchasing; not the package): initializes with the products the
// game asks for (none: NoProductsAvailable); a purchase answers unpaid (OnPurchaseFailed, PaymentDeclined)
// and only a test's own TestSetPaid call makes the next purchase of a product paid; no store answers
// prices, so metadata is empty unless a test's own TestSetMetadata call gives it; Apple extensions have
// no receipt to refresh and nothing to restore.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule { }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() { return instance; }
    }

    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> ids = new Dictionary<string, string>();
        public void Add(string id, params string[] stores) { foreach (string store in stores) ids[store] = id; }
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return ids.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return ids.GetEnumerator(); }
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, string storeSpecificId, ProductType type) { this.id = id; this.storeSpecificId = storeSpecificId; this.type = type; }
        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }
    }

    public class ProductMetadata
    {
        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice)
        {
            localizedPriceString = priceString; localizedTitle = title; localizedDescription = description; isoCurrencyCode = currencyCode; this.localizedPrice = localizedPrice;
        }
        public string localizedPriceString { get; private set; }
        public string localizedTitle { get; private set; }
        public string localizedDescription { get; private set; }
        public string isoCurrencyCode { get; private set; }
        public decimal localizedPrice { get; private set; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition, ProductMetadata metadata) { this.definition = definition; this.metadata = metadata; }
        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; internal set; }
        public bool availableToPurchase { get { return true; } }
        public string receipt { get; internal set; }
        public string transactionID { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
    }

    public class ProductCollection
    {
        readonly Dictionary<string, Product> products = new Dictionary<string, Product>();
        internal void Add(Product product) { products[product.definition.id] = product; }
        internal int Count { get { return products.Count; } }
        public Product WithID(string id) { Product p; return id != null && products.TryGetValue(id, out p) ? p : null; }
        public Product[] all { get { return new List<Product>(products.Values).ToArray(); } }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
        public Product purchasedProduct { get; private set; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        ConfigurationBuilder() { }
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            string storeId = id;
            if (storeIDs != null) foreach (var pair in storeIDs) { storeId = pair.Value; break; }
            products.Add(new ProductDefinition(id, storeId, type));
            return this;
        }
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RefreshAppReceipt(Action<string> successCallback, Action errorCallback);
        void RestoreTransactions(Action<bool> callback);
        void RegisterPurchaseDeferredListener(Action<Product> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void ConfirmPendingPurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public static class UnityPurchasing
    {
        class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener listener;
            readonly HashSet<string> pending = new HashSet<string>();
            int transactions;
            public Store(IStoreListener listener) { this.listener = listener; }
            public ProductCollection products { get; } = new ProductCollection();

            public void InitiatePurchase(Product product)
            {
                if (product == null || products.WithID(product.definition.id) != product) { listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable); return; }
                string id = product.definition.id;
                if (pending.Contains(id)) { listener.OnPurchaseFailed(product, PurchaseFailureReason.ExistingPurchasePending); return; }
                // Unpaid unless a test's own call set this product paid; the mark is used up by one purchase.
                if (!paid.Remove(id)) { listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined); return; }
                product.transactionID = "STANDIN." + (++transactions);
                product.receipt = Facebook.MiniJSON.Json.Serialize(new Dictionary<string, object> { { "Store", "fake" }, { "TransactionID", product.transactionID }, { "Payload", string.Empty } });
                if (listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Pending) pending.Add(id);
            }

            public void ConfirmPendingPurchase(Product product) { if (product != null) pending.Remove(product.definition.id); }

            public T GetExtension<T>() where T : IStoreExtension { return this is T ? (T)(object)this : default(T); }
            public void RefreshAppReceipt(Action<string> successCallback, Action errorCallback) { if (errorCallback != null) errorCallback(); }
            public void RestoreTransactions(Action<bool> callback) { if (callback != null) callback(true); }
            public void RegisterPurchaseDeferredListener(Action<Product> callback) { }
        }

        static readonly HashSet<string> paid = new HashSet<string>();
        static readonly Dictionary<string, ProductMetadata> metadata = new Dictionary<string, ProductMetadata>();

        /// <summary>Test hook: the next purchase of this product is paid (false takes the mark back).</summary>
        public static void TestSetPaid(string productId, bool isPaid) { if (isPaid) paid.Add(productId); else paid.Remove(productId); }

        /// <summary>Test hook: the store's price answer for a product.</summary>
        public static void TestSetMetadata(string productId, ProductMetadata meta) { metadata[productId] = meta; }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener);
            foreach (ProductDefinition definition in builder.products)
            {
                ProductMetadata meta;
                if (!metadata.TryGetValue(definition.id, out meta)) meta = new ProductMetadata(string.Empty, string.Empty, string.Empty, string.Empty, 0m);
                store.products.Add(new Product(definition, meta));
            }
            if (store.products.Count == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
            else listener.OnInitialized(store, store);
        }
    }
}
