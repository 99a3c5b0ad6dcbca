/*
 * Currency backed by a config token entry. The constructor looks up the token type in the game
 * configurator, builds the same key the currency container uses, and takes the icon data from the
 * token's own UiData.
 */
using ConfigTokens;
using Fish2.UI.Common.Style;
using UI.Common;
using UI.Model.Common;
using UnityEngine;

namespace UI.Model.Currencies
{
    public class UI_ModelCurrencyToken : UI_ModelCurrency
    {
        public UI_ModelCurrencyToken(string tokenTypeId, int amount)
            : base(amount)
        {
            StaticData = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Tokens[tokenTypeId];
            // Matches CurrencyCreateStrategy.GetContainerKey, so CurrencyId equals this token's
            // container key.
            currencyId = UI_ModelCurrency.CurrencyCreateStrategyInstance.GetTokenKey(tokenTypeId);
            uiData = new UI_ModelVisualData(StaticData.UiData, cGlobalVisualData);
        }

        private string currencyId;

        public override string CurrencyId
        {
            get { return currencyId; }
        }

        public ConfigTokens.TokenEntry StaticData { get; private set; }

        public override UI_ModelVisualData VisualData
        {
            get { return uiData; }
        }

        public override string GetLendAmountLocalizationKey()
        {
            return "COMMON_ITEM_ADD";
        }

        private UI_ModelVisualData uiData;
        /// <summary>
        /// Index 1 is unsupported, so GetIcon for it moves up to index 2. CountForFewPile of -1
        /// makes GetPileIcon always return the plain icon.
        /// </summary>
        public static UI_GlobalVisualData cGlobalVisualData = new UI_GlobalVisualData(
            new bool[] { true, false, true },
            1,
            2,
            -1,
            false
            );

        public override string GetRecieveSoundId()
        {
            return "c_btn_buy_default";
        }
    }
}
