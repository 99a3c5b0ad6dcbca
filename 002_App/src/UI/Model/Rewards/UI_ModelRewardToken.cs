namespace UI.Model.Rewards
{
    /// <summary>
    /// Tokens of one type; the type must be in the token config.
    /// </summary>
    public class UI_ModelRewardToken : UI_ModelRewardCurrency
    {
        public UI_ModelRewardToken(ConfigRewards.Token token) : base((int)token.Count)
        {
            var staticData = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Tokens[token.TokenTypeID];
            uiData = new UI.Model.Common.UI_ModelVisualData(staticData.UiData, UI.Model.Currencies.UI_ModelCurrencyToken.cGlobalVisualData);
        }

        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }

        private UI.Model.Common.UI_ModelVisualData uiData;
    }
}
