namespace UI.Model.Rewards
{
    public class UI_ModelRewardSilver : UI_ModelRewardCurrency
    {
        public UI_ModelRewardSilver(int amount) : base(amount)
        {
            uiData = new UI.Model.Common.UI_ModelVisualData(UI.Model.Currencies.UI_ModelCurrencySilver.cUiData, UI.Model.Currencies.UI_ModelCurrencySilver.cGlobalVisualData);
        }

        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }

        private UI.Model.Common.UI_ModelVisualData uiData;
    }
}
