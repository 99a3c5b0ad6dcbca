namespace UI.Model.Rewards
{
    /// <summary>
    /// Raises the account's score multiplier to IncomeMultiplier; owned once the account's
    /// multiplier is at least that.
    /// </summary>
    public class UI_ModelRewardScoreMultiplier : UI_ModelRewardIncomeMultiplier
    {
        public UI_ModelRewardScoreMultiplier(float multiplier) : base(multiplier, "score_multiplier")
        {
        }

        public override bool IsHave()
        {
            return UI_Model.Account.Stats.ScoreMultiplier >= IncomeMultiplier;
        }

        public override bool IsAlreadyHave()
        {
            return IsHave();
        }
    }
}
