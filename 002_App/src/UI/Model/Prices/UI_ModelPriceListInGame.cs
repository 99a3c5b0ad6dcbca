/*
 * Builds an in-game price list from a configured price: gold first, then silver, then one entry
 * per token, with gold or silver skipped unless it is above zero. The config record is kept so
 * Clone rebuilds a separate list from it, so amounts merged in by Add do not reach the clone. Add
 * merges by currency id, and the getters return the amount of the first entry of one price type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace UI.Model.Prices{
    public class UI_ModelPriceListInGame : UI_ModelPriceList
    {
        public UI_ModelPriceListInGame(ConfigPrice.Price price)
        {
            staticData = price;
            if (price.Gold > 0)
            {
                // Gold is built directly, while silver and token entries come from the shared
                // strategy object on UI_ModelPrice.
                prices.Add(new UI_ModelPriceGold((int)price.Gold));                
            }

            if (price.Silver > 0)
            {
                prices.Add(UI_ModelPrice.PriceStrategyInstance.CreatePriceSilver((int)price.Silver));            
            }

            foreach (var item in price.Tokens)
            {
                prices.Add(UI_ModelPrice.PriceStrategyInstance.CreatePriceToken (item));    
            }
        }

        public override ReadOnlyCollection<UI_ModelPrice> Prices 
        {
            get 
            {
                return prices.AsReadOnly();
            }
        }

        public override UI_ModelPriceList Clone ()
        {
            return new UI_ModelPriceListInGame (staticData);
        }
        
        public override void Add(UI_ModelPriceList otherPriceList)
        {
            foreach(var it in otherPriceList)
            {
                // Merges by currency: an entry with the same CurrencyId absorbs the other's
                // amount, otherwise a clone is appended rather than the other list's own entry
                // object.
                var myPrice = prices.FirstOrDefault(x=>x.CurrencyId == it.CurrencyId);
                if(myPrice != null)
                {
                    myPrice.Add(it);
                }
                else
                {
                    prices.Add(it.Clone());
                }
            }
        }

        public int GetPriceSilver ()
        {
            // Returns the first silver entry's amount, or 0 when there is none; the gold and token
            // getters use the same scan, so with several token types only the first token is
            // reported.
            for(var i = 0; i < prices.Count; i++)
            {
                var itemID = ((prices[i] as UI_ModelPriceSilver));
                
                if(itemID != null)
                {
                    return itemID.Amount;
                }
            }
            return 0;
        }

        public int GetPriceGold ()
        {
            for(var i = 0; i < prices.Count; i++)
            {
                var itemID = (prices[i] as UI_ModelPriceGold);
                if(itemID != null)
                {
                    return itemID.Amount;
                }
            }
            return 0;
        }
        
        public int GetPriceToken ()
        {
            for(var i = 0; i < prices.Count; i++)
            {
                var itemID = (prices[i] as UI_ModelPriceToken);
                if(itemID != null)
                {
                    return itemID.Amount;
                }
            }
            return 0;
        }

        public override IEnumerator<UI_ModelPrice> GetEnumerator ()
        {
            return this.prices.GetEnumerator();
        }

        private ConfigPrice.Price staticData;
        private List<UI_ModelPrice> prices = new List<UI_ModelPrice>();
    }
}
