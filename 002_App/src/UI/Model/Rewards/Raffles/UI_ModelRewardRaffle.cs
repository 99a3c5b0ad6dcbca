/*
 * Builds a raffle description from two config sequences: each roll-count entry becomes one roll
 * data item, paired by group id with the first likelihood entry for that group.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace UI.Model.Rewards.Raffles{
    public class UI_ModelRewardRaffle{
        public ReadOnlyCollection<UI_ModelRewardRollData> RollsData { get { return rollsData.AsReadOnly();} }

        public static UI_ModelRewardRaffle Create(IEnumerable<ConfigChestTypes.RewardGroup> likelihoodsData, IEnumerable<ConfigChestTypes.RollGroupCount> rollCountData)
        {
            var model = new UI_ModelRewardRaffle ();
            
            // Output order follows rollCountData, not likelihoodsData.
            foreach(var item in rollCountData)
            {
                var likelihood = likelihoodsData.FirstOrDefault(x => x.GroupTypeID == item.GroupTypeID);
                // Each roll data item looks up its reward group in the global rewards model when
                // it is constructed.
                model.rollsData.Add(new UI_ModelRewardRollData (item.GroupTypeID, item.RollCount, likelihood.Likelihood));
            }
            return model;
        }
        
        private List<UI_ModelRewardRollData> rollsData = new List<UI_ModelRewardRollData>();
    }
}
