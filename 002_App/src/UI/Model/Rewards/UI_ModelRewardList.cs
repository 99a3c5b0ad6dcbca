using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AudioToolkitHelpers;

namespace UI.Model.Rewards
{
    /// <summary>
    /// The rewards of one config reward, or of a list put together in code (StaticData is then
    /// null), in the order UI_ModelRewards creates them.
    /// </summary>
    public class UI_ModelRewardList : IEnumerable<UI_ModelReward>
    {
        public UI_ModelRewardList(ConfigRewards.Reward staticData)
        {
            StaticData = staticData;
            if (staticData != null)
                rewards.AddRange(UI_Model.Rewards.CreateRewards(staticData));
        }

        public UI_ModelRewardList(IEnumerable<UI_ModelReward> rewards)
        {
            this.rewards.AddRange(rewards);
        }

        public ConfigRewards.Reward StaticData { get; private set; }

        public ReadOnlyCollection<UI_ModelReward> Rewards { get { return rewards.AsReadOnly(); } }

        public int Count { get { return rewards.Count; } }

        /// <summary>
        /// True when any reward is unique and already owned, so the list can't be received again.
        /// </summary>
        public bool IsAlreadyHave()
        {
            return rewards.Exists(x => x.IsAlreadyHave());
        }

        /// <summary>
        /// The first reward whose items go to the inventory, or null.
        /// </summary>
        public UI_ModelRewardStockable GetStockable()
        {
            foreach (var reward in rewards)
            {
                var stockable = reward.GetStockable();
                if (stockable != null)
                    return stockable;
            }
            return null;
        }

        /// <summary>
        /// The first reward that can be activated, or null.
        /// </summary>
        public UI_ModelRewardStockable GetAnyActivable()
        {
            foreach (var reward in rewards)
            {
                var activable = reward.GetActivable();
                if (activable != null)
                    return activable;
            }
            return null;
        }

        /// <summary>
        /// The activable reward when it is the list's only reward, otherwise null.
        /// </summary>
        public UI_ModelRewardStockable GetOnlyActivable()
        {
            return rewards.Count == 1 ? rewards[0].GetActivable() : null;
        }

        /// <summary>
        /// The buy sound for earning this list: a fish wins over currencies, currencies over the
        /// rest.
        /// </summary>
        public string GetEarnAudioEvent()
        {
            string result = AudioSoundsData.cBtnSoundId_BuyDefault;
            foreach (var reward in rewards)
            {
                if (reward is UI_ModelRewardBlob)
                    return AudioSoundsData.cBtnSoundId_BuyFish;
                if (reward is UI_ModelRewardCurrency)
                    result = AudioSoundsData.cBtnSoundId_BuyGold;
            }
            return result;
        }

        public IEnumerator<UI_ModelReward> GetEnumerator()
        {
            return rewards.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private List<UI_ModelReward> rewards = new List<UI_ModelReward>();
    }
}
