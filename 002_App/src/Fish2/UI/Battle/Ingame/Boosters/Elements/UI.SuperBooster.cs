/*
 * Pooled booster element for super boosters that removes itself through OnRemoveRequest instead of
 * staying on screen. Each state change swaps the background between normal and activated sprites
 * and restyles the count. On Activated, a removal request is scheduled after the last remaining
 * time reported by OnValidExpires. On Invalid, removal is requested immediately. The owner that
 * handles OnRemoveRequest does the despawn. ClearBeforeDespawn drops the subscriptions, the tween
 * and any scheduled call.
 */
using PathologicalGames;
using UnityEngine;
using UI.Model.Battle.Boosters;


namespace Fish2.UI.Battle.Ingame.Boosters.Elements
{
	public class UI_SuperBooster : UI_Booster
	{
		public static string PrefabName = "UI.Booster.Super";

		private const string cBackgroundInactive = "_super_booster_normal";
		private const string cBackgroundActive = "_super_booster_activated";

		[SerializeField]
		private UIWidget container;

		[SerializeField]
		private UISprite background;

		/// <summary>
		/// The latest seconds value from OnValidExpires is used as the delay for the automatic
		/// removal.
		/// </summary>
		private float leftTime;

		/// <summary>
		/// Spawns from "UI DefaultPool" under the target, zeroes the local position and binds the
		/// model.
		/// </summary>
		public static UI_SuperBooster Create(Transform targetTransform, UI_ModelBooster model)
		{
			const string poolName = "UI DefaultPool";
			var pool = PoolManager.Pools[poolName];
			var result = pool.Spawn(PrefabName, targetTransform).GetComponent<UI_SuperBooster>();
			result.transform.localPosition = Vector3.zero;

			result.Init(model);

			return result;
		}

		public override void Init(UI_ModelBooster model)
		{
			base.Init(model);

			Model.OnValidExpires += HandleValidExpire;
		}

		/// <summary>
		/// A pooled instance may have been left faded, moved or scaled, so the container is
		/// restored on every spawn.
		/// </summary>
		protected override void ResetAfterSpawn()
		{
			base.ResetAfterSpawn();

			// reset container
			container.alpha = 1;
			container.transform.localPosition = Vector3.zero;
			container.transform.localScale = UnityEngine.Vector3.one;
		}

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();
		}

		protected override void ClearBeforeDespawn()
		{
			if (Model != null)
			{
				Model.WhenStateChanged -= HandleStateChanged;
				Model.OnValidExpires -= HandleValidExpire;
			}

			// Passing null destroys any running tween and leaves none.
			RunTween(null);

			// Cancelling here stops a pending AutoRemove from firing on a despawned or reused
			// instance.
			CancelInvoke();
			base.ClearBeforeDespawn();
		}

		private void HandleValidExpire(float percent, float seconds, UI_ModelBooster booster)
		{
			leftTime = seconds;
		}

		/// <summary>
		/// Invoked by name from HandleStateChanged, so renaming it breaks the timed removal.
		/// </summary>
		private void AutoRemove()
		{
			if (OnRemoveRequest != null)
			{
				OnRemoveRequest(this);
			}
		}

		protected override void HandleStateChanged(UI_ModelBooster.eState state, UI_ModelBooster booster)
		{
			base.HandleStateChanged(state, booster);

			switch (state)
			{
				case UI_ModelBooster.eState.Valid:
					background.spriteName = cBackgroundInactive;
					Fish2.UI.Common.UI_Singleton<Common.Style.UI_Styles>.Instance.SetupLabelWithStyleKey(count, Common.Style.eStyleKey.ArenaDefaultOutline);
					break;

				case UI_ModelBooster.eState.Activated:
					background.spriteName = cBackgroundActive;
					Fish2.UI.Common.UI_Singleton<Common.Style.UI_Styles>.Instance.SetupLabelWithStyleKey(count, Common.Style.eStyleKey.ArenaDefaultOutline);

					// Earlier schedules are cancelled first so repeated Activated states leave
					// only one removal. With leftTime 4.5, removal is requested 4.5 seconds later.
					CancelInvoke();
					Invoke("AutoRemove", leftTime);
					break;

				case UI_ModelBooster.eState.Invalid:
					background.spriteName = cBackgroundInactive;
					// An invalid booster gets a red count and asks to be removed at once.
					Fish2.UI.Common.UI_Singleton<Common.Style.UI_Styles>.Instance.SetupLabelWithStyleKey(count, Common.Style.eStyleKey.Red);

					//auto remove just expired
					if (OnRemoveRequest != null)
					{
						OnRemoveRequest(this);
					}
					break;
			}
		}

		private AbstractGoTweenCollection currentTween;

		/// <summary>
		/// Only one tween runs at a time: the previous one is destroyed before the new one, if any,
		/// is restarted.
		/// </summary>
		protected void RunTween(AbstractGoTweenCollection value)
		{
			// kill current
			if (currentTween != null)
			{
				currentTween.destroy();
			}

			currentTween = value;
			if (currentTween != null)
			{
				currentTween.restart();
			}
		}
	}
}
