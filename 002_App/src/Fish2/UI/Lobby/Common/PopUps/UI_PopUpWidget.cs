/*
 * Base for lobby pop-ups that use the resolver's queues. Subclasses override IsActive, Activate
 * and Prepare, and Priority decides which pending widget wins. An active widget requests
 * activation when it opens and again whenever all modals close; closing withdraws the request and
 * drops the modal subscription.
 */
using UnityEngine;
using Fish2.UI.Common.Elements;
using UI.Model;
using Fish2.UI.Lobby.Modal;

namespace Fish2.UI.Lobby.Common.PopUps
{
	public abstract class UI_PopUpWidget : UI_BehaviourEvented
	{
		[SerializeField] int priority;

		public int Priority
		{
			get
			{
				return this.priority;
			}
		}

		bool isInited;

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();

			UI_Model.WhenModelInitedEvent -= OnInited;
		}

		public override void OnElementOpened()
		{
			base.OnElementOpened();

			Init();

			if (IsActive())
			{
				UI_PopUpResolver.Instance.TryActivate(this);

				UI_Modals.Instance.OnAllModalsClosedEvent += OnAllModalsClosed;
			}
		}

		public override void OnElementClosed()
		{
			base.OnElementClosed();

			if (UI_PopUpResolver.IsHasInstance)
			{
				UI_PopUpResolver.Instance.Deactivate(this);
			}

			if (UI_Modals.Instance != null)
			{
				UI_Modals.Instance.OnAllModalsClosedEvent -= OnAllModalsClosed;
			}
		}

		public void Init()
		{
			// isInited is never reset, so the model-init subscription is made at most once per
			// widget, even though both opening and UI_PopUpPreparer call Init.
			if (this.isInited)
			{
				return;
			}

			UI_Model.WhenModelInitedEvent += OnInited;

			this.isInited = true;
		}

		/// <summary>
		/// Overrides should call base so this handler is removed.
		/// </summary>
		protected virtual void OnInited()
		{
			UI_Model.WhenModelInitedEvent -= OnInited;
		}

		public virtual void Activate() { }
		public virtual void Prepare() { }
		public virtual bool IsActive()
		{
			return false;
		}

		void OnAllModalsClosed()
		{
			if (IsActive())
			{
				UI_PopUpResolver.Instance.TryActivate(this);
			}
		}
	}
}
