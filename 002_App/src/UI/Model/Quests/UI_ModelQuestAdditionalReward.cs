/*
 * Wraps a configured extra quest reward, turning its reward config into a reward list model and
 * keeping its UI data as given.
 */
using UnityEngine;

namespace UI.Model.Quests{
    public class UI_ModelQuestAdditionalReward 
    {
        public UI_ModelQuestAdditionalReward(ConfigQuestTypes.AdditionalReward staticData)
        {
            Reward = new UI.Model.Rewards.UI_ModelRewardList(staticData.Reward);
            UiData = staticData.UiData;
        }

        public UI.Model.Rewards.UI_ModelRewardList Reward { get; private set;}
        public ConfigUiTypes.CommonUiData UiData { get; private set;}
    }
}
