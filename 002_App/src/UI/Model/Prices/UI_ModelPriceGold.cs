/*
 * Gold price with a fixed currency id and the gold name and icon. It cannot be converted to gold
 * or exchanged: both of those methods throw NotSupportedException.
 */
using System;
using App.Game.Requesting.Requests;
using ConfigUiTypes;
using UI.Model.Currencies;
using UI.Model.Common;

//------------------------------------------------------------------------
namespace UI.Model.Prices
{
    public class UI_ModelPriceGold : UI_ModelPriceInGame
    {
        private UI_ModelVisualData uiData;

        public UI_ModelPriceGold(int amount)
        {
            this.amount = amount;
            // The gold name and icon keys are combined with the shared visual data of the gold
            // currency.
            uiData = new UI_ModelVisualData(new CommonUiData
            {
                UiName = "COMMON_GOLD_NAME",
                UiIcon = "gold"
            }, UI_ModelCurrencyGold.cGlobalVisualData);
        }

        public override string CurrencyId { get { return "__GOLD__"; } }

        public override UI_ModelVisualData VisualData { get { return uiData; } }

        public override int GetPriceInGold(int notEnoughAmount)
        {
            throw new NotSupportedException();
        }

        public override string GetPriceString(int notEnoughAmount)
        {
            // Shows the full price and ignores notEnoughAmount. Example: Amount 250 with a
            // shortfall of 40 gives "250".
            return Amount.ToString();
        }

        public override string GetPriceToExchangeString(int notEnoughAmount)
        {
            // Shows only the shortfall: with the same numbers this gives "40".
            return notEnoughAmount.ToString();
        }

        public override IRequest CreateExchangeRequest(int notEnoughAmount)
        {
            throw new NotSupportedException();
        }

        public override UI_ModelPrice Clone()
        {
            // Makes a new instance with the same amount and fresh visual data, so Add on the copy
            // leaves this price unchanged.
            return new UI_ModelPriceGold(amount);
        }
    }
}
