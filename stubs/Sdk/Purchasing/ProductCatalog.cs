// Stand-in for Unity IAP's product catalog (UnityEngine.Purchasing.ProductCatalog; not the package): reads
// the catalog JSON the IAP Catalog window writes ("products": id, type, defaultDescription.title/
// description, googlePrice.num, applePriceTier) from a TextAsset.
using System;
using System.Collections.Generic;
using Facebook.MiniJSON;

namespace UnityEngine.Purchasing
{
    public class LocalizedProductDescription
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public class Price
    {
        public decimal value;
    }

    public class ProductCatalogItem
    {
        public string id;
        public ProductType type;
        public LocalizedProductDescription defaultDescription = new LocalizedProductDescription();
        public Price googlePrice = new Price();
        public int applePriceTier;
    }

    public class ProductCatalog
    {
        readonly List<ProductCatalogItem> products = new List<ProductCatalogItem>();
        public ICollection<ProductCatalogItem> allProducts { get { return products; } }

        public static ProductCatalog FromTextAsset(TextAsset asset)
        {
            var catalog = new ProductCatalog();
            var root = asset != null ? Json.Deserialize(asset.text) as Dictionary<string, object> : null;
            object list;
            if (root == null || !root.TryGetValue("products", out list) || !(list is List<object>)) return catalog;
            foreach (object entry in (List<object>)list)
            {
                var p = entry as Dictionary<string, object>;
                if (p == null) continue;
                var item = new ProductCatalogItem { id = Str(p, "id") };
                item.type = (ProductType)Convert.ToInt32(Get(p, "type") ?? 0L);
                var description = Get(p, "defaultDescription") as Dictionary<string, object>;
                if (description != null) { item.defaultDescription.Title = Str(description, "title"); item.defaultDescription.Description = Str(description, "description"); }
                var price = Get(p, "googlePrice") as Dictionary<string, object>;
                if (price != null && Get(price, "num") != null) item.googlePrice.value = Convert.ToDecimal(Get(price, "num"));
                item.applePriceTier = Convert.ToInt32(Get(p, "applePriceTier") ?? 0L);
                catalog.products.Add(item);
            }
            return catalog;
        }

        static object Get(Dictionary<string, object> d, string key) { object v; return d.TryGetValue(key, out v) ? v : null; }
        static string Str(Dictionary<string, object> d, string key) { object v = Get(d, key); return v != null ? v.ToString() : null; }
    }
}
