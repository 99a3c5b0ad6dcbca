/*
 * Shows the layers whose entry matches a progress state and hides all others. It remembers the
 * state so that a repeated call with the same state does nothing. Despawn resets the state to
 * Undefined so that a reused element draws again.
 */
using System.Collections.Generic;
using Fish2.UI.Common.Pools;
using UnityEngine;
using UI.Model.Tasks;

namespace Fish2.UI.Lobby.Achievments.Elements {
	public class UI_ProgressLayeredElement : UI_PoolableBehaviour {
		[System.Serializable]
		public class ProgressIntry {
			public eProgressState progress;
			public Transform layer;
		}

		[SerializeField] private List<ProgressIntry> progressEntries = new List<ProgressIntry>();

		private eProgressState currentProgress = eProgressState.Undefined;

		protected override void Validate() {
			base.Validate();
		}

		protected override void ResetAfterSpawn() {
			base.ResetAfterSpawn();
		}

		protected override void ClearBeforeDespawn() {
			base.ClearBeforeDespawn();
			currentProgress = eProgressState.Undefined;
		}

		/// <summary>
		/// Returns false when the state is unchanged or when no entry matches it. Returns true when
		/// at least one layer was shown.
		/// </summary>
		public bool UpdateProgress(eProgressState progress) {
			if (currentProgress == progress) {
				return false;
			}

			return UpdateProgressImpl(progress);
		}

		private bool UpdateProgressImpl(eProgressState progress) {
			currentProgress = progress;
			// Everything is hidden first, so a state with no entries leaves no layer visible.
			TurnOffAll();
			var result = false;
			for (var i = 0; i < progressEntries.Count; i++) {
				if (progressEntries[i].progress == progress) {
					progressEntries[i].layer.gameObject.SetActive(true);
					// The newly shown layer and everything under it get UpdateAnchors called,
					// where they have it.
					progressEntries[i].layer.gameObject.BroadcastMessage("UpdateAnchors", SendMessageOptions.DontRequireReceiver);
					result = true;
				}
			}

			return result;
		}

		private void TurnOffAll() {
			progressEntries.ForEach(x => x.layer.gameObject.SetActive(false));
		}
	}
}
