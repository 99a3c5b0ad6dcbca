/*
 * Models a price paid in one token type. The constructor resolves the token's config entry,
 * currency key and gold value, so later calls read stored fields. A shortfall converts to gold
 * linearly and can be covered by a token exchange request.
 */
using UnityEngine;

namespace UI.Model.Prices{
    public class UI_ModelPriceToken : UI_ModelPriceInGame{
        public UI_ModelPriceToken (string tokenTypeID, int amount)
        {
            TokenTypeID = tokenTypeID;
            this.amount = amount;
            // The config lookup by token type runs here, so the token type must already exist in
            // the game configurator.
            StaticData = ScriptableSingleton <App.Game.GameConfigurator>.Instance.Tokens [tokenTypeID];
            currencyId = UI.Model.Currencies.UI_ModelCurrency.CurrencyCreateStrategyInstance.GetTokenKey (tokenTypeID);
            priceInGold = (int)StaticData.Price.Gold;
            uiData = new UI.Model.Common.UI_ModelVisualData (StaticData.UiData, UI.Model.Currencies.UI_ModelCurrencyToken.cGlobalVisualData);
        }

        public override string CurrencyId { get { return currencyId; } }
        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }    

        public string TokenTypeID { get; private set; }
        public ConfigTokens.TokenEntry StaticData { get; private set; }

        public override int GetPriceInGold(int notEnoughAmount)
        {
            // Linear in the shortfall: at 5 gold per token, 3 missing tokens cost 15 gold.
            return priceInGold * notEnoughAmount;
        }

        public override string GetPriceString(int notEnoughAmount)
        {
            // Fills the localized proportion text with owned and required counts: an amount of 10
            // with 4 missing passes 6 and 10.
            return string.Format (Language.Get ("COMMON_PROPORTION"), Amount - notEnoughAmount, Amount);
        }

        public override string GetPriceToExchangeString(int notEnoughAmount)
        {
            return GetPriceString(notEnoughAmount);
        }

        public override App.Game.Requesting.Requests.IRequest CreateExchangeRequest(int notEnoughAmount)
        {
            return App.Game.Requesting.Requester.Add <App.Game.Requesting.Requests.R_ExchangeTokens>(TokenTypeID, notEnoughAmount);
        }

        public override UI_ModelPrice Clone()
        {
            return new UI_ModelPriceToken(TokenTypeID, amount);
        }

        private string currencyId;
        private UI.Model.Common.UI_ModelVisualData uiData;
        private int priceInGold;
    }
}
