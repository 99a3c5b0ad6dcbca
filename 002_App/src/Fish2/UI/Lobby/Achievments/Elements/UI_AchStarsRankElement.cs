/*
 * Shows one reward star per achievement rank, drawing the stars from a pooled list that is built
 * on spawn and emptied before despawn.
 */
using System.Collections.ObjectModel;
using Fish2.UI.Common.Pools;
using UI.Model.Achievements;

namespace Fish2.UI.Lobby.Achievments.Elements {
	public class UI_AchStarsRankElement : UI_PoolableBehaviour {
		[UnityEngine.SerializeField] private UIWidgetFormator handler;

		private UI_PooledList<UI_RewardStar> pooled;

		protected override void ResetAfterSpawn() {
			base.ResetAfterSpawn();
			pooled = new UI_PooledList<UI_RewardStar>("UI DefaultPool", handler, UI_RewardStar.PrefabName);
		}

		protected override void ClearBeforeDespawn() {
			base.ClearBeforeDespawn();
			pooled.Prepare(0);
			pooled = null;
		}

		public void Init(ReadOnlyCollection<UI_ModelAchievementRank> modelRanks) {
			// Prepare sizes the pool to the rank count, so the loop pairs the i-th star with the
			// i-th rank.
			pooled.Prepare(modelRanks.Count);
			var i = 0;
			foreach (var element in pooled) {
				element.MountModel(modelRanks[i]);
				i++;
			}
		}
	}
}
