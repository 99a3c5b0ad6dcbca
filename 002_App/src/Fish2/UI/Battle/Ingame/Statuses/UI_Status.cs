/*
 * Shows one pooled announcement card for an activated booster. Create spawns the card from the
 * shared UI pool under a parent and fills it from the booster model. Show then plays a single
 * tween chain that slides and fades the card in, holds it, and slides and fades it out. When the
 * chain finishes, the caller's callback runs and the card returns itself to the pool.
 * ResetAfterSpawn sets the start pose that Show depends on, and ClearBeforeDespawn drops the
 * booster and destroys any leftover tween.
 */
using System;
using PathologicalGames;
using UI.Model.Battle.Boosters;

namespace Fish2.UI.Battle.Ingame.Statuses
{

	public class UI_Status : Fish2.UI.Common.Pools.UI_PoolableBehaviour, IAnnounce<UI_Status>
	{
		public const string PrefabName = "UI.Battle.Status";

		[UnityEngine.SerializeField]
		protected UIWidget handler = null;

		[UnityEngine.SerializeField]
		protected UIWidget background = null;

		[UnityEngine.SerializeField]
		private UISprite icon = null;

		[UnityEngine.SerializeField]
		private UILabel caption = null;

		[UnityEngine.SerializeField]
		private UILabel desription = null;

		private UI_ModelBooster booster;

		private const float cShiftLength = 100;

		private System.Action<UI_Status> completeHandler;

		private AbstractGoTweenCollection tween;

		/// <summary>
		/// Spawns from the "UI DefaultPool" pool under targetDestination. It zeroes only the root's
		/// local position; the handler child keeps the offset set in ResetAfterSpawn.
		/// </summary>
		public static UI_Status Create(UnityEngine.Transform targetDestination, UI_ModelBooster booster)
		{
			var pool = PoolManager.Pools["UI DefaultPool"];
			var instance = pool.Spawn(PrefabName, targetDestination).GetComponent<UI_Status>();
			instance.SetBoosterModel(booster);
			instance.transform.localPosition = UnityEngine.Vector3.zero;
			return instance;
		}

		#region overrides

		protected override void Validate()
		{
			base.Validate();
		}

		#endregion

		/// <summary>
		/// Localisation keys are built from the booster's UiName, for example UiName "X" gives
		/// "X_ANNOUNCE_CAPTION" and "X_ANNOUNCE_DESCR"; the icon uses the small sprite size and is
		/// then resized to pixel-perfect.
		/// </summary>
		internal void SetBoosterModel(UI_ModelBooster input)
		{
			booster = input;
			caption.text = Language.Get(string.Format("{0}_ANNOUNCE_CAPTION", booster.UIData.UiName));
			desription.text = Language.Get(string.Format("{0}_ANNOUNCE_DESCR", booster.UIData.UiName));
			icon.spriteName = global::UI.Common.UI_GlobalData.SpriteName(booster.UIData.UiIcon, Fish2.UI.Common.Style.eStyleSize.Small);
			icon.MakePixelPerfect();
		}

		public void Show(System.Action<UI_Status> callback)
		{
			completeHandler = callback;

			handler.gameObject.SetActive(true);
			// Phase one runs three tweens at once, so it lasts as long as the longest (0.4 s):
			// background to alpha 0.75, handler to alpha 1, and a BackOut slide from x = -100 to
			// 0. After a 3 s hold, phase two fades both to 0 and slides to x = +100 in 0.33 s,
			// about 3.7 s in total.
			tween = new GoTweenChain()
			.append(new GoTweenFlow()
				.insert(0.0f, new GoTween(background, 0.2f, new GoTweenConfig().floatProp("alpha", 0.75f).setEaseType(GoEaseType.SineOut), null))
				.insert(0.0f, new GoTween(handler, 0.4f, new GoTweenConfig().floatProp("alpha", 1.0f).setEaseType(GoEaseType.CircOut), null))
				.insert(0.0f, new GoTween(handler.transform, 0.33f, new GoTweenConfig().localPosition(UnityEngine.Vector3.zero, false).setEaseType(GoEaseType.BackOut), null))
			)
			.appendDelay(3.0f)
			.append(new GoTweenFlow()
				.insert(0.0f, new GoTween(background, 0.2f, new GoTweenConfig().floatProp("alpha", 0.0f).setEaseType(GoEaseType.SineOut), null))
			.insert(0.0f, new GoTween(handler, 0.33f, new GoTweenConfig().floatProp("alpha", 0.0f).setEaseType(GoEaseType.CircIn), null))
				.insert(0.0f, new GoTween(handler.transform, 0.33f, new GoTweenConfig().localPosition(UnityEngine.Vector3.right * cShiftLength, false).setEaseType(GoEaseType.CircIn), null))
			);
			tween.autoRemoveOnComplete = true;
			// The callback gets this card before DespawnSelf, so it can still read the card's
			// state.
			tween.setOnCompleteHandler(x =>
			{
				if (completeHandler != null)
				{
					completeHandler(this);
				}
				DespawnSelf();
			});
			tween.play();
		}

		protected override void ResetAfterSpawn()
		{
			base.ResetAfterSpawn();
			handler.gameObject.SetActive(false);
			// The start pose is hidden, transparent and 100 units left of rest; Show assumes this
			// pose for its slide-in.
			handler.transform.localPosition = UnityEngine.Vector3.left * cShiftLength;
			handler.alpha = 0.0f;
			background.alpha = 0.0f;
		}

		protected override void ClearBeforeDespawn()
		{

			base.ClearBeforeDespawn();
			booster = null;
			// Destroying the tween here stops a card despawned mid-animation from later firing its
			// completion handler.
			if (tween != null)
			{
				tween.destroy();
				tween = null;
			}
		}
	}
}
