namespace UI.Model.Rewards
{
    /// <summary>
    /// Raises the account's silver multiplier to IncomeMultiplier; owned once the account's
    /// multiplier is at least that.
    /// </summary>
    public class UI_ModelRewardSilverMultiplier : UI_ModelRewardIncomeMultiplier
    {
        public UI_ModelRewardSilverMultiplier(float multiplier) : base(multiplier, "silver_multiplier")
        {
        }

        public override bool IsHave()
        {
            return UI_Model.Account.Stats.SilverMultiplier >= IncomeMultiplier;
        }

        public override bool IsAlreadyHave()
        {
            return IsHave();
        }
    }
}
