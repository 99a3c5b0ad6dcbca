/*
 * Animates a ribbon banner that slides from a point 150 units below its resting origin up to the
 * origin, then back down, while showing a text and an icon. Two Go tween flows are built once and
 * then reused. The appear flow's completion handler carries out a deferred hide. The disappear
 * flow sets the hiding and disappeared flags, which an owner polls to know when the ribbon can be
 * shown again. The tweens must exist before Show or Hide runs, and both InitialPrepare and Init
 * build them.
 */
using UI.Common;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop.Ribons
{
	public class UI_ShopCommonRibon : UI_Behaviour
	{
		[SerializeField]
		private UILabel text;

		[SerializeField]
		private UISprite icon;

		[SerializeField]
		private UIWidgetFormator formator;

		/// <summary>
		/// Hidden position. The appear tween starts here and the disappear tween ends here.
		/// </summary>
		private static Vector3 cStartPos = new Vector3(0, -150, 0);

		/// <summary>
		/// Set only by the disappear tween's completion handler and cleared only by Init, so it
		/// stays true after a full hide until Init runs.
		/// </summary>
		private bool isDisapeared;

		private AbstractGoTweenCollection apearTween;
		private AbstractGoTweenCollection disapearTween;

		public UI_ShopCommonRibon()
		{
		}

		public bool IsDisapeared
		{
			get
			{
				return isDisapeared;
			}
		}

		protected UISprite Icon
		{
			get
			{
				return icon;
			}
		}

		public bool IsNeedDisapear
		{
			get;
			private set;
		}

		public bool IsHiding
		{
			get;
			private set;
		}

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void InitialPrepare()
		{
			base.InitialPrepare();
			InitTweens();
		}

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();

			if (apearTween != null)
			{
				apearTween.destroy();
				apearTween = null;
			}

			if (disapearTween != null)
			{
				disapearTween.destroy();
				disapearTween = null;
			}

		}

		/// <summary>
		/// Rewinds both tweens, puts the ribbon back at the hidden position and clears both flags,
		/// so the same ribbon can be shown again after a complete hide.
		/// </summary>
		public void Init()
		{
			InitTweens();

			apearTween.rewind(true);
			disapearTween.rewind(true);

			transform.localPosition = cStartPos;
			IsHiding = false;
			isDisapeared = false;
		}

		public void Show(string str, string iconName)
		{
			IsNeedDisapear = false;
			text.text = str;
			icon.spriteName = iconName;

			// Sprite size and layout are recomputed because the new text and icon can change the
			// widget extents.
			icon.MakePixelPerfect();
			formator.Reposition();

			transform.localPosition = cStartPos;
			apearTween.restart(true);
		}


		//активация хайда.
		public void Hide()
		{
			// A hide requested while the appear tween is still running is deferred: the flag is
			// set, and the appear tween's completion handler calls Hide again.
			if (apearTween.state == GoTweenState.Running)
			{
				IsNeedDisapear = true;
				return;
			}

			disapearTween.restart(true);
		}

		private void InitTweens()
		{
			// The tweens are built only once, so later calls keep the same instances for rewind
			// and restart.
			if (apearTween != null)
			{
				return;
			}

			apearTween = new GoTweenFlow().insert(0f, (AbstractGoTween)new GoTween(transform, 0.2f,
			new GoTweenConfig().localPosition(Vector3.zero).setEaseType(GoEaseType.BackOut)));
			// The begin handler snaps the ribbon to the start position, so each restart slides up
			// from the same point.
			apearTween.setOnBeginHandler(x => transform.localPosition = cStartPos);
			apearTween.setOnCompleteHandler(x =>
			{
				if (IsNeedDisapear)
				{
					Hide();
				}
			});

			disapearTween = new GoTweenFlow().insert(0f, (AbstractGoTween)new GoTween(transform, 0.2f,
			new GoTweenConfig().localPosition(cStartPos).setEaseType(GoEaseType.QuadInOut)));
			// IsHiding is set when the slide-out begins and is cleared again only by Init.
			disapearTween.setOnBeginHandler(x => IsHiding = true);
			disapearTween.setOnCompleteHandler(x => isDisapeared = true);
		}
	}
}
