/*
 * Sets the upgrades category's counter from the bonus-skills mediator as a yes/no badge, not a
 * count: 1 when any skill awaits upgrade, else 0. The subscription starts in OnStaticDataReady and
 * ends in Dispose.
 */
using UI.Model.Mediators.Rpg;

namespace UI.Model.Mediators.GameShop
{
    public class UI_ModelShopCategory_Upgrades : UI_ModelShopCategoryAbstract
    {
        public UI_ModelShopCategory_Upgrades(ConfigUiTypes.GameShopCategoryType categoryType) : base(categoryType)
        {
        }

        public override void OnStaticDataReady()
        {
            UI_Model.Mediators.BonusSkillsToUpgrade.WhenCountNotResolverActionsChangedEvent += OnSkillsToUpgradeChanged;
        }

        private void OnSkillsToUpgradeChanged(UI_ModelSkillsToUpgrade skills)
        {
            CountNotResolvedActions.Value = skills.CountNotResolvedActions > 0 ? 1 : 0;
        }

        public override void Dispose()
        {
            UI_Model.Mediators.BonusSkillsToUpgrade.WhenCountNotResolverActionsChangedEvent -= OnSkillsToUpgradeChanged;
        }

       


    }
}
