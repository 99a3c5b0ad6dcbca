/*
 * Daily quest widget in the lobby. It listens to the actual-quest list, lights one tip sprite per
 * progress step, and switches the background, caption and an attention tween between a
 * reward-ready state and a check state. Notifications are ignored while the element is closed and
 * replayed when it opens. Every frame it also chooses which layers to show and drives the reset
 * countdown.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Style;
using Fish2.UI.Common.Style.Elements;
using Fish2.UI.Utils;
using System;
using System.Collections.ObjectModel;
using UI.Model;
using UI.Model.Quests;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
	public class UI_DailyProgress : UI_ElementDepended
	{
		[SerializeField]
		private UISprite backround;

		[SerializeField]
		private UIButton btnCheck;

		[SerializeField]
		private UILabel btnCaption;

		[SerializeField]
		private UI_TimeFormator timeFormator;

		[SerializeField]
		private UISprite[] tips;

		[SerializeField]
		private Transform calendar;

		[SerializeField]
		private UI_LayeredElement layers;

		private AbstractGoTween tween;

		protected override void InitialPrepare()
		{
			base.InitialPrepare();
			UI_Model.Quests.WhenActualQuestsChangeEvent += OnActualQuestsChanged;
		}

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();
			if (tween != null)
			{
				tween.destroy();
				tween = null;
			}
			UI_Model.Quests.WhenActualQuestsChangeEvent -= OnActualQuestsChanged;
		}

		protected override void OnStateChange(UI_Element.eState state)
		{
			base.OnStateChange(state);
			if (state == UI_Element.eState.Open)
			{
				// Re-reads the current quests on opening, because notifications that arrived while
				// closed were ignored.
				OnActualQuestsChanged(UI_Model.Quests.ActualQuests);
			}
		}

		private void OnActualQuestsChanged(ReadOnlyCollection<UI_ModelQuest> actualQuests)
		{
			if (Element.State == UI_Element.eState.Closed)
			{
				return;
			}
			bool isRewardReady = false;
			// Holds the 1-based position of the last Completed or RewardReady quest, not a count:
			// Completed, Active, Completed gives 3. It stays -1 when none qualify, which turns
			// every tip off.
			int completedCount = -1;
			for (int i = 0; i < actualQuests.Count; i++)
			{
				if (actualQuests[i].State == eQuestState.Completed || actualQuests[i].State == eQuestState.RewardReady)
				{
					completedCount = i + 1;
				}
				if (actualQuests[i].State == eQuestState.RewardReady)
				{
					isRewardReady = true;
				}
			}
			if (completedCount > 5)
			{
				completedCount = 5;
			}
			for (int j = 0; j < tips.Length; j++)
			{
				// Tip j shows when j < completedCount; with 3, tips 0 to 2 are on, and the cap of
				// 5 keeps at most five lit.
				tips[j].gameObject.SetActive(j < completedCount);
			}
			if (isRewardReady)
			{
				backround.spriteName = "_block_yellow";
				btnCaption.text = Language.Get("M_DAILY_BUTTON_GET_REWARD");
				UI_Singleton<UI_Styles>.Instance.SetupLabelWithStyleKey(btnCaption, eStyleKey.Yellow);
				// The tween is created once and keeps running across repeated reward-ready
				// notifications; the other branch rewinds and destroys it.
				if (tween == null)
				{
					tween = UI_UtilsTweenFactory.CreateTween_Attention1(base.transform, 3f, 0.1f, 1f);
					tween.restart(true);
				}
			}
			else
			{
				backround.spriteName = "_block_blue";
				btnCaption.text = Language.Get("M_DAILY_BUTTON_CHECK_REWARD");
				UI_Singleton<UI_Styles>.Instance.SetupLabelWithStyleKey(btnCaption, eStyleKey.Default);
				if (tween != null)
				{
					tween.rewind(true);
					tween.destroy();
					tween = null;
				}
			}
		}

		protected virtual void Update()
		{
			TimeSpan remainingTime = UI_Model.Quests.ResetTime.RemainingTime;
			// The countdown is synced only while reset time remains and no quest is left
			// uncompleted; otherwise the layers are turned the other way and the timer is left
			// alone.
			if (remainingTime > TimeSpan.Zero && !UI_Model.Quests.IsHaveNotCompletedQuests())
			{
				layers.Turn(false, true);
				timeFormator.SyncWithTimeSpan(remainingTime);
			}
			else
			{
				layers.Turn(true, false);
			}
		}
	}
}
