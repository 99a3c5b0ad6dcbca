/*
 * Keeps the quest catalogue and the player's current quest set for the UI. OnStaticDataReady must
 * run first: it builds one quest model per configured quest type, sorted by id, adds the
 * additional rewards and announces readiness. UpdateData then rebuilds the actual quest list from
 * player data, completed quests first and current ones after. It also recomputes the reset time
 * and resets each quest that dropped out of the list. The When events add a handler and replay the
 * current value, and the quest catalogue event replays only once the catalogue has entries.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace UI.Model.Quests
{
    public class UI_ModelQuests : IUI_ModelUpdate
    {
        public const int cDaySeriesLength = 5;
        
        public IList<UI.Model.Quests.UI_ModelQuest> Quests { get {return quests.Values; } }
        public ReadOnlyCollection<UI.Model.Quests.UI_ModelQuest> ActualQuests { get {return this.actualQuests.AsReadOnly(); } }
        public ReadOnlyCollection<UI_ModelQuestAdditionalReward> AdditionalRewards { get {return this.rewards.AsReadOnly(); } }
        public UI.Model.Common.UI_ModelTime ResetTime { get {return this.resetTime; } }
        public uint IntervalInHours {get; private set;}

        private List<UI_ModelQuestAdditionalReward> rewards = new List<UI_ModelQuestAdditionalReward>();
        private UI.Model.Common.UI_ModelTime resetTime = new UI.Model.Common.UI_ModelTime();
        private SortedList<uint, UI.Model.Quests.UI_ModelQuest> quests = new SortedList<uint, UI.Model.Quests.UI_ModelQuest>();
        private List<UI.Model.Quests.UI_ModelQuest> actualQuests = new List<UI.Model.Quests.UI_ModelQuest>();
        /// <summary>
        /// Scratch list reused by UpdateData to find quests that were actual before the update but
        /// are not after it.
        /// </summary>
        private List<UI.Model.Quests.UI_ModelQuest> questsToResetCache = new List<UI.Model.Quests.UI_ModelQuest>();
        
        public event Action<ReadOnlyCollection<UI.Model.Quests.UI_ModelQuest>> OnActualQuestsChangeEvent;
        public event Action<ReadOnlyCollection<UI.Model.Quests.UI_ModelQuest>> WhenActualQuestsChangeEvent
        {
            add
            {
                OnActualQuestsChangeEvent += value;
                value(this.ActualQuests);
            }
            remove
            {
                OnActualQuestsChangeEvent -= value;
            }
        }
        
        public event Action<IList<UI.Model.Quests.UI_ModelQuest>> OnQuestsReadyEvent;
        public event Action<IList<UI.Model.Quests.UI_ModelQuest>> WhenQuestsReadyEvent
        {
            add
            {
                OnQuestsReadyEvent += value;
                if(quests.Count > 0)
                {
                    value(this.Quests);
                }
            }
            remove
            {
                OnQuestsReadyEvent -= value;
            }
        }

        public void OnStaticDataReady(params object[] args)
        {
            foreach(var questStaticData in ScriptableSingleton<App.Game.GameConfigurator>.Instance.Quests)
            {
                var quest = new UI_ModelQuest(questStaticData.Key, questStaticData.Value);
                // SortedList.Add throws on an existing key, so a second call on the same instance
                // throws.
                quests.Add(questStaticData.Key, quest);
            }
            foreach(var rewardStaticData in ScriptableSingleton<App.Game.GameConfigurator>.Instance.QuestsAdditionalRewards)
            {
                rewards.Add(new UI_ModelQuestAdditionalReward(rewardStaticData));
            }

            if(OnQuestsReadyEvent != null)
            {
                OnQuestsReadyEvent(this.Quests);
            }
        }
        
        public void UpdateData(PData.PData pdata)
        {
            questsToResetCache.Clear();
            // Snapshot of the previous actual quests; any still in it after both loops below are
            // the ones to reset.
            questsToResetCache.AddRange(actualQuests);
            actualQuests.Clear();

            IntervalInHours = pdata.Quests.IsNewbie ? ScriptableSingleton<App.Game.GameConfigurator>.Instance.GlobalConfigGame.ConfigDailyQuest.NewbieResetPeriod :
                                                      ScriptableSingleton<App.Game.GameConfigurator>.Instance.GlobalConfigGame.ConfigDailyQuest.NormalResetPeriod;
            // Reset time in hours from the period index: LastUpdate 3 with a 24-hour interval
            // gives 96 hours, which is day 4, hour 0; with a 6-hour interval it gives 24 hours,
            // which is day 1, hour 0.
            uint nextStepTimeInHours = (pdata.Quests.LastUpdate + 1) * IntervalInHours;
            resetTime.UpdateTime((int)(nextStepTimeInHours/24), (int)(nextStepTimeInHours % 24), 0, 0);

            for(int i = 0; i < pdata.Quests.CompletedQuestTypeIDs.Count; ++i)
            {
                // The catalogue indexer throws for an unknown id, so static data must be loaded
                // before player data arrives.
                var quest = quests[pdata.Quests.CompletedQuestTypeIDs[i]];
                // A completed quest found among the rewarded ids is marked RewardReady; any other
                // completed quest is marked Completed.
                if(pdata.Quests.RewardedQuestTypeIDs.Any(x=>x == pdata.Quests.CompletedQuestTypeIDs[i]))
                {
                    quest.UpdateData_RewardReady();
                }
                else
                {
                    quest.UpdateData_Completed();
                }
                questsToResetCache.Remove(quest);
                actualQuests.Add(quest);
            }
            
            for(int i = 0; i < pdata.Quests.CurrentQuestTypeIDs.Count; ++i)
            {
                var quest = quests[pdata.Quests.CurrentQuestTypeIDs[i]];
                // Progress may be absent, in which case the quest receives null and stores -1.
                var questProgress = pdata.Quests.Progress.FirstOrDefault(x=> x.QuestTypeID == pdata.Quests.CurrentQuestTypeIDs[i]);
                quest.UpdateData(questProgress);
                questsToResetCache.Remove(quest);
                actualQuests.Add(quest);
            }
            
            // Quests that left the actual list go back to InActive without raising their state
            // event.
            questsToResetCache.ForEach(x=>x.Reset());
            
            if(OnActualQuestsChangeEvent != null)
            {
                OnActualQuestsChangeEvent(this.ActualQuests);
            }
        }
        
        public int GetQuestActualityIdx(UI.Model.Quests.UI_ModelQuest model)
        {
            return this.actualQuests.IndexOf(model);
        }
        
        public bool IsHaveActiveQuest ()
        {
            if(actualQuests.Count <= 0)
            {
                return false;
            }
            // Both checks look only at the last actual quest, which after UpdateData is the last
            // current quest if there is one, otherwise the last completed one.
            return this.actualQuests[this.actualQuests.Count-1].State == eQuestState.Active;
        }
        
        public bool IsHaveNotCompletedQuests()
        {
            if(actualQuests.Count <= 0)
            {
                return false;
            }
            return this.actualQuests[this.actualQuests.Count-1].State == eQuestState.Active || this.actualQuests[this.actualQuests.Count-1].State == eQuestState.RewardReady;
        }
        
        public UI.Model.Quests.UI_ModelQuest FindQuest(uint questId)
        {
            return quests[questId];
       }
    }
}
