/*
 * Base for currency rewards that adds a short amount text.
 */
using UnityEngine;

namespace UI.Model.Rewards{
    public abstract class UI_ModelRewardCurrency : UI_ModelReward{
        public UI_ModelRewardCurrency(int amount) : base(amount){}
        
        public string GetCurrencyAmountString(){
            // Integer division: 2500 gives 2 thousands for the localized short form, while amounts
            // below 1000 show as the plain number.
            var thousandCount = Amount/1000;
            if(thousandCount > 0){
                return string.Format(Language.Get("COMMON_SHORT_THOUSAND"), thousandCount);
            }

            return Amount.ToString();
        }
    }
}
