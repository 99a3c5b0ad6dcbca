namespace UI.Model.Skills
{
    /// <summary>
    /// An account bonus: its two skills, upgraded from the shop's upgrades category.
    /// </summary>
    public class UI_ModelBonusSkillsCombination : UI_ModelSkillsCombination
    {
        public UI_ModelBonusSkillsCombination(ConfigGame.AccountBonusRpg staticData)
            : base(staticData.UiData, staticData.FirstAttribute, staticData.SecondAttribute)
        {
        }
    }
}
