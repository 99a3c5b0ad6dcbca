/*
 * Shows the achievement list as pooled elements, rebuilt each time the achievements model raises
 * its change event and ordered by a custom comparison that the layout formator applies when it
 * repositions. Awake installs that comparison, builds the pool and subscribes to the model;
 * OnDestroy undoes all three. While the screen is open, each pooled element that exists at open
 * time triggers a reposition when its state changes, so the order follows progress; OnClose
 * removes those handlers.
 */
using System.Collections.ObjectModel;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Pools;
using Fish2.UI.Lobby.Common.Screens;
using UnityEngine;
using UI.Model.Achievements;
using UI.Model;
using UI.Model.Tasks;

namespace Fish2.UI.Lobby.Achievments 
{   public class UI_AchievmentsScreen : UI_Screen
    {
    //============================================================================================================================ 
    // COMPONENTS 
    // View component references. 
    //============================================================================================================================ 
        [SerializeField]
        private UI_StretchableHandler handler;


    //============================================================================================================================ 
    // FIELDS
    //============================================================================================================================ 
        private UI_PooledList<UI_Achievement> pooled;

    //============================================================================================================================ 
    // UNITY METHODS
    //============================================================================================================================ 
        protected override void Awake()
        {
            base.Awake();
           
            // The formator calls this comparison whenever it repositions its children, so every
            // Reposition below re-sorts the list.
            handler.Formator.onCustomSort = SortingMethod;
            pooled = new UI_PooledList<UI_Achievement>("UI DefaultPool", handler.Formator, UI_Achievement.PrefabName);

            UI_Model.Achievements.WhenAchievementsChangeEvent += OnAchievementsChange;
        }
     
        protected override void OnDestroy()
        {
            base.OnDestroy();

            UI_Model.Achievements.WhenAchievementsChangeEvent -= OnAchievementsChange;
            handler.Formator.onCustomSort = null;
            pooled = null;  
        }

        private static System.Comparison<Transform> asm;

        /// <summary>
        /// Gives each element a score from its current rank and sorts by higher score first:
        /// Completed scores 1000, Rewarded scores 0, a rank with progress scores 2 plus its
        /// percent, and a rank with no progress scores 1. For example, 45% progress gives 2 +
        /// (int)(0.45 * 100) = 47, which sorts below a completed rank (1000) and above a rank that
        /// has not started (1).
        /// </summary>
        private static int SortingMethod(Transform t1, Transform t2)
        {
            var o1 = t1.GetComponent<UI_Achievement>();
            var o2 = t2.GetComponent<UI_Achievement>();

            var av1 = 0;
            var av2 = 0;

            if (o1.CurrentRank.ProgressState == eProgressState.Completed) av1 = 1000;
            else
            if (o1.CurrentRank.ProgressState == eProgressState.Rewarded) av1 = 0;
            else
            if (o1.CurrentRank.Task.Progress.IsHaveProgress)
                av1 = 2 + (int)(o1.CurrentRank.Task.Progress.ProgressPercent * 100f);
            else
                av1 = 1;

            if (o2.CurrentRank.ProgressState == eProgressState.Completed) av2 = 1000;
            else
            if (o2.CurrentRank.ProgressState == eProgressState.Rewarded) av2 = 0;
            else
            if (o2.CurrentRank.Task.Progress.IsHaveProgress)
                av2 = 2 + (int)(o2.CurrentRank.Task.Progress.ProgressPercent * 100f);
            else
                av2 = 1;

            if (av1 != av2)
            {
                // Comparing av2 to av1 reverses the usual order, so higher scores come first.
                return av2.CompareTo(av1);
            }

            // Equal scores fall back to the object names, also compared in reverse, so ties still
            // get a fixed order.
            return t2.name.CompareTo(t1.name);

        }

        //--------------------------------------------------------------------------------------------------------------------
        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);

            // Re-sorts on open so the order matches progress made while the screen was closed.
            handler.Formator.Reposition();

            // Only elements that are in the pool at this moment get the handler; it stays attached
            // until OnClose removes it.
            foreach (var item in pooled)
            {
                item.OnAchievementStateChangedEvent += OnUpdateAchievementRankProgressChange;
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);

            foreach (var item in pooled)
            {
                item.OnAchievementStateChangedEvent -= OnUpdateAchievementRankProgressChange;
            }
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void OnAchievementsChange(ReadOnlyCollection<UI_ModelAchievement> achievementsList)
        {
            // Sizes the pool to the list count; the loop below then assumes the pool yields the
            // elements in order.
            pooled.Prepare(achievementsList.Count);

            var index = 0;
            foreach (var item in pooled)
            {
                // The running index pairs the n-th pooled element with the n-th achievement in the
                // list.
                item.Init(achievementsList[index]);
                index += 1;
            }

            // Stretches only after every element has been initialised with its data.
            handler.StretchObjects();
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void OnUpdateAchievementRankProgressChange(UI_Achievement achievement)
        {
            // Any element state change can move its sort score, so the whole list is re-sorted.
            handler.Formator.Reposition();
        }
       
    }
   
}
