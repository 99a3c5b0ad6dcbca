/*
 * Shows one achievement card: its name, the current rank's description and progress, a reward
 * button and one star per rank. It follows the model's current rank through that rank's state and
 * progress events, moves its subscriptions whenever the rank changes, and raises
 * OnAchievementStateChangedEvent after each refresh. The collect button sends a reward request,
 * and on success each received loan plays its sound and launches a flight from the button.
 */
using System;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Flights;
using Fish2.UI.Lobby.Achievments.Elements;
using Fish2.UI.Lobby.Common.Elements;
using AudioToolkitHelpers;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using UI.Model.Achievements;
using UI.Model.Commercy.Loans;
using UnityEngine;
using UI.Model.Tasks;

namespace Fish2.UI.Lobby.Achievments {
	public class UI_Achievement : UI_StretchableObject {
		public static string PrefabName = "UI.Achievement";
    	
		[SerializeField] private UILabel caption;
		[SerializeField] private UILabel description;
		[SerializeField] private UISprite icon;
		[SerializeField] private UI_ProgressLayeredElement layers;

		[SerializeField] private UIProgressBar progress;
		[SerializeField] private UILabel progressCaption;
		
		[SerializeField] private UI_RewardCollectButton collectButton;
		[SerializeField] private UI_AchStarsRankElement starsControl;
		
		private UI_ModelAchievement model;
		/// <summary>
		/// Holds at most one pending reward request; ClearCurrentRequest unhooks and disposes it.
		/// </summary>
		private R_GetAchievementReward collectRequest;

		public event Action<UI_Achievement> OnAchievementStateChangedEvent;
		
		public UI_RewardCollectButton CollectButton {
			get { return collectButton; }
		}

		public UI_ModelAchievementRank CurrentRank { get; private set; }

		protected override void Validate() {
			base.Validate();
			// The click handler is bound here and removed only in ClearBeforeDestroy, so it stays
			// bound through despawn and respawn.
			EventDelegate.Add(collectButton.Button.onClick, OnCollectRewardButtonDown);
		}

		protected override void ClearBeforeDestroy() {
			base.ClearBeforeDestroy();
			if (collectButton != null && collectButton.Button != null) {
				EventDelegate.Remove(collectButton.Button.onClick, OnCollectRewardButtonDown);
			}
		}

		protected override void ClearBeforeDespawn() {
			base.ClearBeforeDespawn();
			model = null;

			// Unhooking from the rank before despawn stops a pooled card from reacting to a model
			// it no longer shows.
			if (CurrentRank != null) {
				CurrentRank.OnProgressStateChangeEvent -= OnUpdateAchievementRankProgressChange;
				CurrentRank.Task.Progress.OnProgressChangeEvent -= OnUpdateProgressChange;
				CurrentRank = null;
			}

			ClearCurrentRequest();
		}

		public void Init(UI_ModelAchievement model) {
			// model must be set first because the rank handlers call model.GetCurrentRank().
			this.model = model;
			UpdateAchievementRankChange(model.GetCurrentRank());
			starsControl.Init(model.Ranks);
			caption.text = Language.Get(this.model.Name);
		}

		private void OnUpdateAchievementRankProgressChange(UI_ModelAchievementRank rank, eProgressState rankProgress) {
			// Any state change of the watched rank asks the model again, so the card switches to
			// whatever rank the model now reports as current.
			UpdateAchievementRankChange(model.GetCurrentRank());
		}

		private void OnUpdateProgressChange(UI_ModelProgress progress, int count) {
			UpdateProgressChange(progress);
		}

		private void UpdateAchievementRankChange(UI_ModelAchievementRank rank) {
			// Subscriptions, button, description and progress are redone only when the rank object
			// changes; layers and the event update on every call.
			if (rank != CurrentRank) {
				// отписываемся
				if (CurrentRank != null) {
					CurrentRank.OnProgressStateChangeEvent -= OnUpdateAchievementRankProgressChange;
					CurrentRank.Task.Progress.OnProgressChangeEvent -= OnUpdateProgressChange;
				}

				CurrentRank = rank;

				// подписывам снова
				CurrentRank.OnProgressStateChangeEvent += OnUpdateAchievementRankProgressChange;
				CurrentRank.Task.Progress.OnProgressChangeEvent += OnUpdateProgressChange;

				// обновляем наполнение
				collectButton.MountModel(rank.Reward);

				// The localized description is a format string that takes the goal, e.g. "Catch
				// {0} fish" with a goal of 50 reads "Catch 50 fish".
				description.text = string.Format(Language.Get(CurrentRank.Description), CurrentRank.Task.Progress.ProgressGoal);

				UpdateProgressChange(CurrentRank.Task.Progress);
			}

			layers.UpdateProgress(CurrentRank.ProgressState);
			if (OnAchievementStateChangedEvent != null) {
				OnAchievementStateChangedEvent(this);
			}
		}

		private void UpdateProgressChange(UI_ModelProgress progressModel) {
			if (progressModel.IsHaveProgress) {
				progress.gameObject.SetActive(true);
				progressCaption.gameObject.SetActive(true);
				progress.value = progressModel.ProgressPercent;
				// ProgressPercent is treated as a fraction from 0 to 1: 0.456 sets the bar to
				// 0.456 and shows 46 in the caption.
				progressCaption.text = string.Format(Language.Get("COMMON_PERCENT"), Mathf.RoundToInt(progressModel.ProgressPercent*100f));
			} else {
				progress.gameObject.SetActive(false);
				progressCaption.gameObject.SetActive(false);
			}
		}

		private void OnCollectRewardButtonDown() {
			// Any earlier request is dropped first, so after repeated presses only the newest
			// request is listened to.
			ClearCurrentRequest();
			collectRequest = Requester.Add<R_GetAchievementReward>(CurrentRank.RankId);
			collectButton.SetRequest(collectRequest);
			AudioControllerHandler.BtnClickProcessor.Play(string.Empty);
			collectRequest.WhenCompleteEvent += OnCompleteCollectRequest;
		}

		private void OnCompleteCollectRequest(IRequest request, eRequestResult result) {
			// The handler removes itself, so it runs once per request.
			collectRequest.WhenCompleteEvent -= OnCompleteCollectRequest;
			// Nothing plays or flies on failure, or when the response has no loan list.
			if (result == eRequestResult.Success && collectRequest.LoanList != null) {
				foreach (UI_ModelCommercyLoan loan in collectRequest.LoanList.LoanList) {
					AudioControllerHandler.BtnClickProcessor.Play(loan.Loanable.GetRecieveSoundId(), true);
					UI_Flights.RequestFly(collectButton.transform, loan);
				}
			}
		}

		private void ClearCurrentRequest() {
			if (collectRequest != null) {
				collectRequest.WhenCompleteEvent -= OnCompleteCollectRequest;
				collectRequest.Dispose();
				collectRequest = null;
			}
		}
	}
}
