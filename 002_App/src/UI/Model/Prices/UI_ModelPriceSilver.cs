/*
 * Models a silver price whose shortfall can be covered by buying silver with gold at the
 * configured exchange rate.
 */
using UnityEngine;

namespace UI.Model.Prices{
    public class UI_ModelPriceSilver : UI_ModelPriceInGame{
        public UI_ModelPriceSilver (int amount){
            this.amount = amount;
            uiData = new UI.Model.Common.UI_ModelVisualData (new ConfigUiTypes.CommonUiData{UiName = "COMMON_SILVER_NAME",  UiIcon = "silver"}, UI.Model.Currencies.UI_ModelCurrencySilver.cGlobalVisualData);
        }

        public override string CurrencyId { get { return "__SILVER__"; }}
        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }
        
        public override int GetPriceInGold(int notEnoughAmount){
            // Rounds the gold cost up so the whole shortfall is covered: at a rate of 100, a
            // shortfall of 250 silver costs ceil(2.5) = 3 gold.
            return Mathf.CeilToInt(notEnoughAmount/(float)ScriptableSingleton<App.Game.GameConfigurator>.Instance.GlobalConfigGame.Economics.GoldToSilverExchangeRate);
        }
        public override string GetPriceString(int notEnoughAmount)
        {
            // Shows the full amount, while the exchange string below shows only the shortfall.
            return Amount.ToString();
        }

        public override string GetPriceToExchangeString(int notEnoughAmount)
        {
            return notEnoughAmount.ToString();
        }

        public override App.Game.Requesting.Requests.IRequest CreateExchangeRequest(int notEnoughAmount)
        {
            // Queues an exchange request that carries the gold cost from GetPriceInGold together
            // with the silver shortfall.
            return App.Game.Requesting.Requester.Add <App.Game.Requesting.Requests.R_ExchangeSilver>(GetPriceInGold(notEnoughAmount), notEnoughAmount);
        }
        
        public override UI_ModelPrice Clone()
        {
            return new UI_ModelPriceSilver (amount);
        }

        private UI.Model.Common.UI_ModelVisualData uiData;
    }
}
