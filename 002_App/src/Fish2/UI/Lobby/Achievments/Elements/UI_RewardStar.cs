/*
 * A star for one achievement rank. It listens to the rank's progress-state event, switches layers
 * through the base class and, when the state really changes to Rewarded, tweens the foreground
 * fill up to full over one second. The fill is reset to 0 on each spawn.
 */
using UI.Model.Achievements;
using UnityEngine;
using UI.Model.Tasks;

namespace Fish2.UI.Lobby.Achievments.Elements {
	public class UI_RewardStar : UI_ProgressLayeredElement {
		public static string PrefabName = "UI.AchRankStar";
    	
		[SerializeField] private UISprite background;
		[SerializeField] private UISprite foreground;
		
		private UI_ModelAchievementRank modelRank;
		private AbstractGoTween _tween;

		protected override void InitialPrepare() {
			base.InitialPrepare();
		}

		protected override void ResetAfterSpawn() {
			base.ResetAfterSpawn();
			foreground.fillAmount = 0;
		}

		protected override void ClearBeforeDespawn() {
			base.ClearBeforeDespawn();
			DestroyTweenStar();
			
			if (modelRank != null) {
				modelRank.OnProgressStateChangeEvent -= UpdateRankProgress;
				modelRank = null;
			}
		}

		/// <summary>
		/// Unsubscribes from the previous rank first, so one star never listens to two ranks, and
		/// then applies the current state at once.
		/// </summary>
		public void MountModel(UI_ModelAchievementRank modelRank) {
			if (this.modelRank != null) {
				this.modelRank.OnProgressStateChangeEvent -= UpdateRankProgress;
			}
			this.modelRank = modelRank;
			this.modelRank.OnProgressStateChangeEvent += UpdateRankProgress;
			UpdateRankProgress(modelRank, modelRank.ProgressState);
		}

		private void UpdateRankProgress(UI_ModelAchievementRank modelRank, eProgressState progress) {
			// UpdateProgress returns false for an unchanged or unmatched state, so a repeated
			// Rewarded event does not restart the fill.
			if (UpdateProgress(progress)) {
				if (progress == eProgressState.Rewarded) {
					TweenStar();
				}
			}
		}

		private void TweenStar() {
			DestroyTweenStar();
			
			_tween = Go.to(foreground, 1, new GoTweenConfig()
				.floatProp("fillAmount", 1)
				.setEaseType(GoEaseType.QuadInOut));
			// The tween removes itself when finished; DestroyTweenStar still stops one that is
			// running before a new tween starts or on despawn.
			_tween.autoRemoveOnComplete = true;
		}

		private void DestroyTweenStar() {
			if (_tween != null) {
				_tween.destroy();
				_tween = null;
			}
		}
	}
}
