/*
 * Pairs a roll count and likelihood with the reward group model that the global rewards model
 * returns for the given id at construction.
 */
using UnityEngine;
using App.Game;

namespace UI.Model.Rewards.Raffles{
    public class UI_ModelRewardRollData{
        public UI_ModelRewardRollData (uint groupTypeID, float rollCount, float likelihood)
        {
            RewardGroup = UI_Model.Rewards.GetRewardGroup (groupTypeID);
            RollCount = rollCount;
            Likelihood = likelihood;
        }
        
        public UI_ModelRewardGroup RewardGroup { get; private set; }
        public float RollCount { get; private set; }
        public float Likelihood { get; private set; }
    }
}
