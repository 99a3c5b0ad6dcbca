/*
 * Wraps one real-money store product as a price list whose single entry is created by the shared
 * price strategy from the product id. Clone starts a new entry from the same product id instead of
 * copying loaded store data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace UI.Model.Prices{

    /// <summary>
    /// Real money deal
    /// </summary>
    public class UI_ModelPriceListReal : UI_ModelPriceList
    {
        public UI_ModelPriceListReal(string productID)
        {
            prices.Add(UI_ModelPrice.PriceStrategyInstance.CreatePriceReal (productID));
        }

        public override ReadOnlyCollection<UI_ModelPrice> Prices  
        {
            get 
            {
                return prices.AsReadOnly();
            }
        }

        public UI_ModelPriceReal RealPrice 
        {
            get 
            {
                // Casts the sole entry, which gives null if the strategy produced a different
                // price type.
                return prices[0] as UI_ModelPriceReal;
            }
        }

        public override UI_ModelPriceList Clone () 
        {
            return new UI_ModelPriceListReal (RealPrice.ProductId);
        }

        public override void Add(UI_ModelPriceList otherPriceList)
        {
            foreach(var it in otherPriceList)
            {
                // Only entries whose currency already matches are merged; others from
                // otherPriceList are dropped, so the list keeps its one entry.
                var myPrice = prices.FirstOrDefault(x=>x.CurrencyId == it.CurrencyId);
                if(myPrice != null)
                {
                    myPrice.Add(it);
                }
            }
        }

        public override IEnumerator<UI_ModelPrice> GetEnumerator ()
        {
            return this.prices.GetEnumerator();
        }

        private List<UI_ModelPrice> prices = new List<UI_ModelPrice>(1);
    }
}
