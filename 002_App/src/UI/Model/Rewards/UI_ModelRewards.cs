using System.Collections.Generic;
using UI.Model.Rewards.Raffles;

namespace UI.Model.Rewards
{
    /// <summary>
    /// Creates the reward models and keeps the chest reward groups. Rewards created before the
    /// static data links resolve are resolved together in OnStaticDataLinkResolve; later ones at
    /// once.
    /// </summary>
    public class UI_ModelRewards : IUI_ModelUpdate
    {
        private Dictionary<uint, UI_ModelRewardGroup> groups = new Dictionary<uint, UI_ModelRewardGroup>();
        private List<UI_ModelReward> unresolved = new List<UI_ModelReward>();
        private bool isLinksResolved;

        /// <summary>
        /// Group 0, the group of rewards that name no chest group.
        /// </summary>
        public UI_ModelRewardGroup DefaultGroup { get; private set; }

        public void OnStaticDataReady(params object[] args)
        {
            var config = ScriptableSingleton<App.Game.GameConfigurator>.Instance.RewardGroups;
            if (config != null)
            {
                foreach (var kv in config)
                    groups[kv.Key] = new UI_ModelRewardGroup(kv.Value);
            }

            UI_ModelRewardGroup group;
            DefaultGroup = groups.TryGetValue(0, out group)
                ? group
                : new UI_ModelRewardGroup(new ConfigChestTypes.RewardGroupType { UiData = new ConfigUiTypes.CommonUiData() });
        }

        public void UpdateData(PData.PData data)
        {
        }

        public void OnStaticDataLinkResolve()
        {
            isLinksResolved = true;
            foreach (var reward in unresolved)
                reward.OnStaticDataLinkResolve();
            unresolved.Clear();
        }

        /// <summary>
        /// Null for an unknown group id.
        /// </summary>
        public UI_ModelRewardGroup GetRewardGroup(uint groupTypeID)
        {
            UI_ModelRewardGroup group;
            groups.TryGetValue(groupTypeID, out group);
            return group;
        }

        public UI_ModelReward CreateRewardSilver(int amount)
        {
            return Register(new UI_ModelRewardSilver(amount));
        }

        public UI_ModelReward CreateRewardGold(int amount)
        {
            return Register(new UI_ModelRewardGold(amount));
        }

        /// <summary>
        /// One model per kind the reward holds: multipliers first (missions show their first
        /// reward as the multiplier), then gold, silver, tokens, consumables, chests, fish and
        /// no-ads. Kinds without a model (free spins, respawns, energy...) are not shown.
        /// </summary>
        public List<UI_ModelReward> CreateRewards(ConfigRewards.Reward reward)
        {
            var result = new List<UI_ModelReward>();
            if (reward.ScoreMultiplier > 0f)
                result.Add(Register(new UI_ModelRewardScoreMultiplier(reward.ScoreMultiplier)));
            if (reward.SilverMultiplier > 0f)
                result.Add(Register(new UI_ModelRewardSilverMultiplier(reward.SilverMultiplier)));
            if (reward.Gold > 0)
                result.Add(CreateRewardGold(reward.Gold));
            if (reward.Silver > 0)
                result.Add(CreateRewardSilver(reward.Silver));
            foreach (var token in reward.Tokens)
                result.Add(Register(new UI_ModelRewardToken(token)));
            foreach (var consumable in reward.Consumables)
                result.Add(Register(new UI_ModelRewardConsumable(consumable)));
            foreach (var chest in reward.Chests)
                result.Add(Register(new UI_ModelRewardChest(chest)));
            foreach (var blobTypeId in reward.BlobTypeIDs)
                result.Add(Register(new UI_ModelRewardBlob(blobTypeId)));
            if (reward.NoAds)
                result.Add(Register(new UI_ModelRewardNoAds()));
            return result;
        }

        private UI_ModelReward Register(UI_ModelReward reward)
        {
            if (isLinksResolved)
                reward.OnStaticDataLinkResolve();
            else
                unresolved.Add(reward);
            return reward;
        }
    }
}
