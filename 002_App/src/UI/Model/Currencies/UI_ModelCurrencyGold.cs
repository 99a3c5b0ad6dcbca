/*
 * Gold currency with a fixed icon and description and shared visual settings; every instance wraps
 * the same static data in its own UI_ModelVisualData.
 */
using ConfigUiTypes;
using Fish2.UI.Common.Style;
using UI.Common;
using UI.Model.Common;

namespace UI.Model.Currencies
{
    public class UI_ModelCurrencyGold : UI_ModelCurrency
    {
        public UI_ModelCurrencyGold(int amount)
            : base(amount)
        {
            uiData = new UI_ModelVisualData(cUiData, cGlobalVisualData);
        }

        public override string CurrencyId
        {
            get { return cGoldId; }
        }

        public override UI_ModelVisualData VisualData
        {
            get { return uiData; }
        }

        private UI_ModelVisualData uiData;

        public static CommonUiData cUiData = new CommonUiData
        {
            UiIcon = "gold",
            UiDescription = "COMMON_GOLD_DESCR",
        };

        /// <summary>
        /// Sizes at index 0 and 1 are supported. Stack size is 1 and stack group is 0. Counts up to
        /// 100 use the few-pile sprite, and IsDelayedAddByFly is true.
        /// </summary>
        public static UI_GlobalVisualData cGlobalVisualData = new UI_GlobalVisualData(
            new bool[] { true, true, false },
            1,
            0,
            100,
            true
            );


        public override string GetRecieveSoundId()
        {
            return "c_btn_buy_gold";
        }
    }
}
