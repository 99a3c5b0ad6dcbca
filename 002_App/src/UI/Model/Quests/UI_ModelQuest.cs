/*
 * Holds the UI state and progress of one quest type and reports changes through two pairs of
 * events. Each On event fires only when its private setter sees a changed value. The matching When
 * event adds the handler to the same delegate and immediately calls it with the current value.
 * Progress is reported as a fraction capped at 1, or as -1 when there is no usable threshold or no
 * progress data. UpdateData and its siblings change the state with notification, while Reset
 * writes the field without notifying.
 */
using UnityEngine;
using System;

namespace UI.Model.Quests{
    public class UI_ModelQuest{
        public UI_ModelQuest(uint questTypeId, ConfigQuestTypes.QuestType staticData)
        {
            QuestTypeId = questTypeId;
            StaticData = staticData;
        }

        public ConfigQuestTypes.QuestType StaticData { get; private set;}

        public eQuestState State 
        { 
            get
            {
                return state;
            }
            
            private set 
            {
                if(state == value)
                {
                    return;
                }
                
                state = value;
                if(OnStateChangedEvent != null)
                {
                    OnStateChangedEvent(this, state);
                }
            }
        }
        
        public event Action<UI_ModelQuest, eQuestState> OnStateChangedEvent;
        public event Action<UI_ModelQuest, eQuestState> WhenStateChangedEvent
        {
            add
            {
                OnStateChangedEvent += value;
                value(this, state);
            }
            remove
            {
                OnStateChangedEvent -= value;
            }
        }
        
        public int ProgressValue 
        {
            get
            {
                return progressValue;
            }
            
            private set 
            {
                if(progressValue == value)
                {
                    return;
                }
                
                progressValue = value;
                if(OnProgressChangedEvent != null)
                {
                    if(IsSupportProgress)
                    {
                        OnProgressChangedEvent(this, Progress);
                    }
                    else
                    {
                        OnProgressChangedEvent(this, -1);
                    }                   
                }
            }
        }
        
        public event Action<UI_ModelQuest, float> OnProgressChangedEvent;
        public event Action<UI_ModelQuest, float> WhenProgressChangedEvent
        {
            add
            {
                OnProgressChangedEvent += value;
                if(IsSupportProgress)
                {
                    value(this, Progress);
                }
                else
                {
                    value(this, -1);
                }           
            }
            remove
            {
                OnProgressChangedEvent -= value;
            }
        }
        
        /// <summary>
        /// Progress counts only with a non-negative value and a non-zero threshold, which also
        /// keeps the division in Progress from using a zero threshold.
        /// </summary>
        public bool IsSupportProgress { get { return ProgressValue >= 0 && StaticData.Threshold != 0; } }
        /// <summary>
        /// Fraction of the threshold, capped at 1: a value of 7 against a threshold of 10 gives
        /// 0.7, and 15 gives 1.
        /// </summary>
        public float Progress { get { return Mathf.Min(1, ProgressValue / (float)StaticData.Threshold); } }
        public uint QuestTypeId { get; private set;}
        
        public void UpdateData(PData.QuestProgress progress)
        {
            State = eQuestState.Active;
            if(progress != null)
            {
                ProgressValue = (int)progress.Value;
            }
            else
            {
                // Missing progress data is stored as -1, which makes IsSupportProgress false, so
                // listeners receive -1.
                ProgressValue = -1;
            }
        }
        
        public void UpdateData_RewardReady()
        {
            State = eQuestState.RewardReady;
        }
        
        public void UpdateData_Completed()
        {
            State = eQuestState.Completed;
        }
        
        public void Reset()
        {
            // Writes the backing field directly, so OnStateChangedEvent is not raised for this
            // change.
            state = eQuestState.InActive;
        }

        private eQuestState state;
        private int progressValue;
    }
}
