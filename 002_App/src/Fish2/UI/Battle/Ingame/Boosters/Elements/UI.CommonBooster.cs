/*
 * Pooled booster element for common boosters, adding a radial progress sprite and a cooldown
 * counter to the base button. Create spawns the prefab from "UI DefaultPool" under a target,
 * zeroes its local position and calls Init. Init subscribes to the activation and cooldown
 * progress events. Each state change swaps the background and foreground sprites, sets content
 * alpha and picks the count label style. The count is then redrawn so that style takes effect. The
 * count label uses the chosen style while any remain and the red style at zero.
 */
using System;
using UnityEngine;
using PathologicalGames;
using Fish2.UI.Common;
using Fish2.UI.Common.Style;
using UI.Model.Battle.Boosters;

namespace Fish2.UI.Battle.Ingame.Boosters.Elements
{
	public class UI_CommonBooster : UI_Booster
	{
		public static string PrefabName = "UI.Booster.Common";

		/// <summary>
		/// The reload sprite pair is shown in Valid and Cooldown, and the active pair in Activated.
		/// </summary>
		private const string cBackgroundInactive = "_ability_reload_bg";
		private const string cForegroundInactive = "_ability_reload_progress";
		private const string cBackgroundActive = "_ability_active_bg";
		private const string cForegroundActive = "_ability_active_progress";

		[SerializeField]
		private UIWidget content;

		[SerializeField]
		private UISprite background;

		[SerializeField]
		private UISprite foreground;

		[SerializeField]
		private UILabel cooldown;

		private UI_StyleHelper.Style savedStyle;
		private UI_StyleHelper.Style notEnoughStyle;

		public static UI_CommonBooster Create(Transform targetTransform, UI_ModelBooster model)
		{
			const string poolName = "UI DefaultPool";
			var pool = PoolManager.Pools[poolName];
			var result = pool.Spawn(PrefabName, targetTransform).GetComponent<UI_CommonBooster>();
			result.transform.localPosition = Vector3.zero;

			result.Init(model);

			return result;
		}

		public override void Init(UI_ModelBooster model)
		{
			// The base Init binds the model and draws the count before the styles below are
			// assigned.
			base.Init(model);

			savedStyle = UI_Styles.Instance.Helper.FontArenaDefaultOutline;
			notEnoughStyle = UI_Styles.Instance.Helper.FontRedStyle;

			Model.OnActivationInProgress += HandleActivationInProgress;
			Model.OnCooldownInProgress += HandleCooldownInProgress;
		}

		protected override void ClearBeforeDespawn()
		{
			if (Model != null)
			{
				Model.OnActivationInProgress -= HandleActivationInProgress;
				Model.OnCooldownInProgress -= HandleCooldownInProgress;
			}

			base.ClearBeforeDespawn();
		}

		protected override void HandleStateChanged(UI_ModelBooster.eState state, UI_ModelBooster booster)
		{
			base.HandleStateChanged(state, booster);

			switch (state)
			{
				case UI_ModelBooster.eState.Valid:
					content.alpha = 1;
					// Valid refills the foreground fully; Activated leaves the fill to the
					// activation progress events.
					foreground.fillAmount = 1;
					cooldown.text = string.Empty;
					background.spriteName = cBackgroundInactive;
					foreground.spriteName = cForegroundInactive;
					savedStyle = UI_Singleton<UI_Styles>.Instance.Helper.FontArenaDefaultOutline;
					break;

				case UI_ModelBooster.eState.Activated:
					content.alpha = 1;
					cooldown.text = string.Empty;
					background.spriteName = cBackgroundActive;
					foreground.spriteName = cForegroundActive;
					savedStyle = UI_Singleton<UI_Styles>.Instance.Helper.FontArenaOrange;
					break;

				case UI_ModelBooster.eState.Cooldown:
					// During cooldown the whole content is dimmed to 0.33 alpha while the progress
					// events drain or fill the foreground.
					content.alpha = 0.33f;
					cooldown.text = string.Empty;
					background.spriteName = cBackgroundInactive;
					foreground.spriteName = cForegroundInactive;
					savedStyle = UI_Singleton<UI_Styles>.Instance.Helper.FontArenaDefaultOutline;
					break;
			}

			// The count is redrawn because the state branch above may have changed savedStyle.
			HandleCountChanged(booster.Count, booster);
		}

		protected override void HandleCountChanged(int amount, UI_ModelBooster booster)
		{
			base.HandleCountChanged(amount, booster);

			// Zero or fewer left switches the label to notEnoughStyle; otherwise the style saved
			// by the last state change is used.
			UI_Styles.Instance.SetupLabelWithStyle(count, amount > 0 ? savedStyle : notEnoughStyle);
		}

		private void HandleActivationInProgress(float percent, float seconds, UI_ModelBooster model)
		{
			if (model != null)
			{
				// The fill follows the progress value as given, 0 to 1 on a filled sprite.
				foreground.fillAmount = percent;
			}
		}

		private void HandleCooldownInProgress(float percent, float seconds, UI_ModelBooster model)
		{
			if (model != null)
			{
				foreground.fillAmount = percent;
				// Above one second the count is rounded up to whole seconds, so 2.3 shows "3"; at
				// or below it one decimal is shown, so 0.46 shows ".5".
				if (seconds > 1.0f)
				{
					cooldown.text = Mathf.CeilToInt(seconds).ToString();
				}
				else
				{
					cooldown.text = seconds.ToString(".#");
				}
			}
		}
	}
}
