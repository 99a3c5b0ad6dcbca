/*
 * Models one configured reward group for a chest raffle, turning each configured lot into its own
 * reward list model in config order and exposing the lists read-only alongside the group id and
 * raw config.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UI.Model.Rewards.Raffles{
    public class UI_ModelRewardGroup {
        public UI_ModelRewardGroup(ConfigChestTypes.RewardGroupType staticData){
            GroupTypeID = staticData.GroupTypeID;
            StaticData = staticData;
            foreach(var item in staticData.Lots)
            {
                rewards.Add(new UI_ModelRewardList(item));
            }
        }

        public uint GroupTypeID { get; private set; }
        public ReadOnlyCollection<UI_ModelRewardList> Rewards { get { return rewards.AsReadOnly();} }
        public ConfigChestTypes.RewardGroupType StaticData { get; private set; }

        private List<UI_ModelRewardList> rewards = new List<UI_ModelRewardList>();
    }
}
