/*
 * Silver currency with a fixed icon and description and shared visual settings; every instance
 * wraps the same static data in its own UI_ModelVisualData.
 */
using ConfigUiTypes;
using Fish2.UI.Common.Style;
using UI.Common;
using UI.Model.Common;

namespace UI.Model.Currencies
{
    public class UI_ModelCurrencySilver : UI_ModelCurrency
    {
        public UI_ModelCurrencySilver(int amount)
            : base(amount)
        {
            uiData = new UI_ModelVisualData(cUiData, cGlobalVisualData);
        }

        public override string CurrencyId
        {
            get { return cSilverId; }
        }

        public override UI_ModelVisualData VisualData
        {
            get { return uiData; }
        }

        private UI_ModelVisualData uiData;

        public static CommonUiData cUiData = new CommonUiData
        {
            UiIcon = "silver",
            UiDescription = "COMMON_SILVER_DESCR",
        };

        /// <summary>
        /// Same supported sizes as gold, but stack size is 5, stack group is 1, and the few-pile
        /// sprite covers counts up to 3000.
        /// </summary>
        public static UI_GlobalVisualData cGlobalVisualData = new UI_GlobalVisualData(
            new bool[] { true, true, false },
            5,
            1,
            3000,
            true
            );


        public override string GetRecieveSoundId()
        {
            return "c_btn_buy_gold";
        }
    }
}
