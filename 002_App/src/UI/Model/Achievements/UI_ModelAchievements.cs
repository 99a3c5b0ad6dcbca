/*
 * Builds the UI model of achievements from static config and refreshes it from player progress.
 * OnStaticDataReady creates one UI_ModelAchievement per configured type and registers each of its
 * ranks in two places: the achievement's own ordered list and a container keyed by rank id.
 * UpdateData passes player progress entries through that container, which calls back into this
 * class as its update strategy to get each entry's key and update the matching rank. A rank's
 * ProgressState follows its task's progress unless the entry is marked rewarded, and its change
 * event fires only on a real change. Progress updates reach only the ranks registered by
 * OnStaticDataReady, so that call comes first.
 */
using System;
using UI.Model.Common;

namespace UI.Model.Achievements
{
	public class UI_ModelAchievement
	{
		public string Name { get; private set; }
		/// <summary>
		/// Ranks stay in the order they were added, which OnStaticDataReady makes the config order.
		/// GetCurrentRank and GetPrevRank depend on this order.
		/// </summary>
		System.Collections.Generic.List<UI_ModelAchievementRank> ranks = new System.Collections.Generic.List<UI_ModelAchievementRank>();
		public System.Collections.ObjectModel.ReadOnlyCollection<UI_ModelAchievementRank> Ranks { get { return ranks.AsReadOnly(); } }

		public UI_ModelAchievement(ConfigAchievementTypes.AchievementType achievementData)
		{
			Name = achievementData.Name;
		}

		public void AddRank(UI_ModelAchievementRank rank)
		{
			ranks.Add(rank);
		}

		/// <summary>
		/// Returns the first rank that is not Rewarded. If every rank is Rewarded it returns the
		/// last one, and if there are no ranks it returns null. Example: states [Rewarded,
		/// Completed, InProgress] give index 1, and [Rewarded, Rewarded] also give index 1.
		/// </summary>
		public UI_ModelAchievementRank GetCurrentRank()
		{
			UI_ModelAchievementRank result = null;
			for (int i=0; i<ranks.Count; ++i)
			{
				result = ranks[i];
				if (ranks[i].ProgressState != UI.Model.Tasks.eProgressState.Rewarded) return ranks[i];
			}
			return result;
		}

		/// <summary>
		/// Returns the rank just before the first one that is not Rewarded. It returns null when
		/// the first rank is not Rewarded or the list is empty, and the last rank when all are
		/// Rewarded. Example: [Rewarded, Completed] gives index 0. When all ranks are rewarded,
		/// this and GetCurrentRank return the same rank.
		/// </summary>
		public UI_ModelAchievementRank GetPrevRank()
		{
			UI_ModelAchievementRank result = null;
			for (int i=0; i<ranks.Count; ++i)
			{
				if (ranks[i].ProgressState != UI.Model.Tasks.eProgressState.Rewarded) return result;
				result = ranks[i];
			}
			return result;
		}

		/// <summary>
		/// True only when every rank is Completed or Rewarded, and also true for an achievement
		/// with no ranks.
		/// </summary>
		public bool IsComplete()
		{
			foreach (var rank in ranks)
			{
				if (rank.ProgressState != UI.Model.Tasks.eProgressState.Completed && rank.ProgressState != UI.Model.Tasks.eProgressState.Rewarded) return false;
			}
			return true;
		}
	}

	public class UI_ModelAchievementRank
	{
		public string Description { get; private set; }
		UI_ModelAchievementTask task; 
		public UI_ModelAchievementTask Task { get { return task;  } }
		public UI.Model.Rewards.UI_ModelRewardList Reward { get; private set; }
		public uint RankId { get; private set; }
		public int RankIdx { get; private set; }
		UI.Model.Tasks.eProgressState progressState;
		public UI.Model.Tasks.eProgressState ProgressState
		{
			get { return progressState; }
			set
			{
				// Returning early on an equal value means subscribers hear only actual state
				// changes.
				if (progressState == value) return;
				progressState = value;
				if (OnProgressStateChangeEvent != null) OnProgressStateChangeEvent(this, value);
			}
		}
		public event Action<UI_ModelAchievementRank, UI.Model.Tasks.eProgressState> OnProgressStateChangeEvent;
		/// <summary>
		/// Holding the parent through a WeakReference keeps the rank from keeping its achievement
		/// alive. ParentAchievement yields null once the target has been collected.
		/// </summary>
		WeakReference parentAchievement;
		public UI_ModelAchievement ParentAchievement { get { return parentAchievement != null ? parentAchievement.Target as UI_ModelAchievement : null; } }

		public UI_ModelAchievementRank(UI_ModelAchievement parent, uint rankId, int rankIdx, ConfigAchievementTypes.AchievementRank staticData)
		{
			parentAchievement = new WeakReference(parent);
			RankId = rankId;
			Description = staticData.Description;
			RankIdx = rankIdx;

			task = new UI_ModelAchievementTask(staticData);
			Reward = new UI.Model.Rewards.UI_ModelRewardList(staticData.Reward);
        }

		public void UpdateData(PData.PData pdata, PData.AchievementProgress data)
		{
			// The task is updated first, so the fallback branch reads progress that already
			// reflects this entry.
			task.UpdateData(pdata, data);
			// The Rewarded flag overrides whatever state the task's progress reports.
			if (data.Rewarded) ProgressState = UI.Model.Tasks.eProgressState.Rewarded;
			else ProgressState = task.Progress.ProgressState;
		}
	}

	public class UI_ModelAchievementTask : UI.Model.Tasks.UI_ModelTask
	{
		public UI.Model.Tasks.UI_ModelProgressAchievement Progress { get; private set; }

		public UI_ModelAchievementTask(ConfigAchievementTypes.AchievementRank staticData)
		{
			// Progress is shown unless the config sets HideProgress, and the threshold is cast to
			// int.
			Progress = new UI.Model.Tasks.UI_ModelProgressAchievement(!staticData.HideProgress, (int)staticData.Threshold);
		}

		public void UpdateData(PData.PData pdata, PData.AchievementProgress progress)
		{
			Progress.UpdateData(pdata, progress);
		}
	}

	public class UI_ModelAchievements : UI.Model.Common.IModelContainerUpdateStrategy<uint, UI_ModelAchievementRank, PData.AchievementProgress>, IUI_ModelUpdate
	{
		public IUI_ModelContainer<uint, UI_ModelAchievementRank> AchievementsRanksContainer { get { return achievementsRanksContainer; } }
		UI_ModelContainer<uint, UI_ModelAchievementRank> achievementsRanksContainer = new UI_ModelContainer<uint, UI_ModelAchievementRank>();
		System.Collections.Generic.List<UI_ModelAchievement> achievements = new System.Collections.Generic.List<UI_ModelAchievement>();
		public System.Collections.ObjectModel.ReadOnlyCollection<UI_ModelAchievement> AchievementsList { get { return achievements.AsReadOnly(); } }
		event Action<System.Collections.ObjectModel.ReadOnlyCollection<UI_ModelAchievement>> whenAchievementsChangeEvent;
		/// <summary>
		/// A new subscriber is called at once with the current list if achievements are already
		/// built, so late subscribers do not miss the data.
		/// </summary>
		public event Action<System.Collections.ObjectModel.ReadOnlyCollection<UI_ModelAchievement>> WhenAchievementsChangeEvent { add { whenAchievementsChangeEvent += value; if (achievements.Count > 0) value(AchievementsList); } remove { whenAchievementsChangeEvent -= value; } }
		public bool IsInited { get; private set; }
		public event Action OnAchievementsInitedEvent;
		/// <summary>
		/// A handler added after initialization is invoked immediately, the same way as with the
		/// achievements list.
		/// </summary>
		public event Action WhenAchievementsInitedEvent { add { OnAchievementsInitedEvent += value; if (IsInited) value(); } remove { OnAchievementsInitedEvent -= value; } }

		public UI_ModelAchievements()
		{
		}

		public void OnStaticDataReady(params object[] args)
		{
			foreach (var typeEntry in ScriptableSingleton<App.Game.GameConfigurator>.Instance.Achievements)
			{
				var achievement = new UI_ModelAchievement(typeEntry.Value);
				achievements.Add(achievement);

				// A zero-based position of the rank within its achievement, counted in config
				// order.
				int rankIdx = 0;
				foreach (var rankEntry in typeEntry.Value.Ranks)
				{
					// The container key combines the achievement type key and the rank key through
					// CalcSubId.
					var rankId = UI_Model.CalcSubId(typeEntry.Key, rankEntry.Key);
					var rank = new UI_ModelAchievementRank(achievement, rankId, rankIdx, rankEntry.Value);
					achievementsRanksContainer.Add(rankId, rank);
					achievement.AddRank(rank);
					rankIdx++;
				}
			}
			if (whenAchievementsChangeEvent != null) whenAchievementsChangeEvent(AchievementsList);
		}

		public void UpdateData(PData.PData pdata)
		{
			// A missing achievements block or list leaves ranks untouched and does not mark the
			// model as inited.
			if (pdata.Achievements == null) return;
			if (pdata.Achievements.List == null) return;
			achievementsRanksContainer.UpdateData(pdata, pdata.Achievements.List, this);
			// IsInited is set on the first update that reaches the container, so
			// OnAchievementsInitedEvent fires only once.
			if (!IsInited)
			{
				IsInited = true;
				if (OnAchievementsInitedEvent != null) OnAchievementsInitedEvent();
			}
		}

		public int GetCompletedRanksCount()
		{
			int count = 0;
			foreach (var achievement in AchievementsList)
			{
				foreach (var rank in achievement.Ranks)
				{
					// Only ranks that are exactly Completed are counted, not Rewarded ones.
					// Example: Completed, Rewarded, InProgress gives 1.
					if (rank.ProgressState == UI.Model.Tasks.eProgressState.Completed) ++count;
				}
			}
			return count;
		}

		void UI.Model.Common.IModelContainerUpdateStrategy<uint, UI_ModelAchievementRank, PData.AchievementProgress>.UpdateContainerElement(UI_ModelAchievementRank value, PData.PData pdata, PData.AchievementProgress pdataElement)
		{
			value.UpdateData(pdata, pdataElement);
		}

		uint UI.Model.Common.IModelContainerUpdateStrategy<uint, UI_ModelAchievementRank, PData.AchievementProgress>.GetContainerKey(PData.AchievementProgress progress)
		{
			// The entry's AchievementTypeID is used as the container key, so it must equal the
			// rank id built by CalcSubId for a rank to be matched.
			return progress.AchievementTypeID;
		}
	}
}
