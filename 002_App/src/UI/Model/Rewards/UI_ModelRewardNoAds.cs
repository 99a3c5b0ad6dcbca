namespace UI.Model.Rewards
{
    /// <summary>
    /// Turns ads off for good; owned once the player's ads are disabled.
    /// </summary>
    public class UI_ModelRewardNoAds : UI_ModelReward
    {
        public UI_ModelRewardNoAds() : base(1)
        {
            uiData = new UI.Model.Common.UI_ModelVisualData(new ConfigUiTypes.CommonUiData { UiIcon = "no_ads" }, UI_ModelRewardIncomeMultiplier.cGlobalVisualData);
        }

        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }

        public override bool IsHave()
        {
            return UI_Model.Ads.IsDisabled;
        }

        public override bool IsAlreadyHave()
        {
            return IsHave();
        }

        private UI.Model.Common.UI_ModelVisualData uiData;
    }
}
