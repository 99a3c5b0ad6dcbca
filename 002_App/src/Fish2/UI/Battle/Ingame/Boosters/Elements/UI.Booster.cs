/*
 * Base pooled booster button bound to one booster model. Init subscribes to the model's count and
 * state events, shows the count, sets the icon and fetches the widget. A valid click queues an
 * R_ArenaActivateConsumable request. When the model later reports Activated while that request
 * holds Success, the request is completed. ClearBeforeDespawn undoes the subscriptions so a pooled
 * instance can be rebound.
 */
using UnityEngine;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using PathologicalGames;
using UI.Model.Battle.Boosters;


namespace Fish2.UI.Battle.Ingame.Boosters.Elements
{
	public class UI_Booster : UI.Common.Pools.UI_PoolableBehaviour
	{
		public System.Action<UI_Booster> OnRemoveRequest;

		public UI_ModelBooster Model { get; private set; }

		[SerializeField]
		protected UILabel count;

		[SerializeField]
		protected UISprite icon;

		private RequestBase request;

		public virtual void OnClick()
		{
			// A click does nothing unless a model is bound, it can activate, it is in the Valid
			// state and at least one is left.
			if (Model != null && Model.CanActivate() && Model.State == UI_ModelBooster.eState.Valid && Model.Count > 0)
			{
				// A held request whose result is None or Cancel is dropped so a new one can be
				// sent; any other result keeps it and blocks a second request.
				if (request != null && (request.Result == eRequestResult.None || request.Result == eRequestResult.Cancel))
				{
					request = null;
				}

				if (request == null)
				{
					AudioController.Play("a_sfx_use_consumable_default");
					request = Requester.Add<R_ArenaActivateConsumable>(Model.ConsumableTypeID);
				}
			}
		}

		public virtual void Init(UI_ModelBooster baseModel)
		{
			Model = baseModel;
			Model.OnCountChanged += HandleCountChanged;
			Model.WhenStateChanged += HandleStateChanged;

			// The icon sprite name is built from the model's UiIcon, for example
			// "_icon_{UiIcon}_small".
			icon.spriteName = string.Format("_icon_{0}_small", Model.UIData.UiIcon);

			HandleCountChanged(Model.Count, Model);
			// The widget is fetched last, and Update returns while it is null, so dimming only
			// starts once Init has run.
			widget = GetComponent<UIWidget>();
		}


		protected virtual void HandleStateChanged(UI_ModelBooster.eState state, UI_ModelBooster booster)
		{
			// Both conditions are required, so an activation with no successful request from this
			// button completes nothing.
			if (state == UI_ModelBooster.eState.Activated && request != null && request.Result == eRequestResult.Success)
			{
				Requester.Complete(request.Id, eRequestResult.Success);
				request = null;
			}
		}

		protected virtual void HandleCountChanged(int amount, UI_ModelBooster booster)
		{
			count.text = amount.ToString();
		}

		protected override void ClearBeforeDespawn()
		{
			if (Model != null)
			{
				Model.OnCountChanged -= HandleCountChanged;
				Model.WhenStateChanged -= HandleStateChanged;
			}
			// Any held request is forgotten without being completed.
			request = null;
			Model = null;
			base.ClearBeforeDespawn();
		}

		private UIWidget widget;
		private const float cHiddenAlpha = 0.25f;

		protected virtual void Update()
		{
            if (widget == null)
            {
                return;
            }

			// A booster that is Valid but cannot be activated is drawn at 0.25 alpha; every other
			// case is fully opaque.
			if (Model.State == UI_ModelBooster.eState.Valid && !Model.CanActivate())
			{
				widget.alpha = cHiddenAlpha;
			}
			else
			{
				widget.alpha = 1;
			}
		}
	}
}
