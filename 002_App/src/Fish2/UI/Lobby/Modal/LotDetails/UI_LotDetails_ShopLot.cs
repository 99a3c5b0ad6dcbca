/*
 * Detail panel for shop lots: MountModel casts the model to UI_ModelGameShopLot and copies its
 * icon sprite name and localized description into the panel.
 */
using UnityEngine;

using UI.Model.GameShop;

namespace Fish2.UI.Lobby.Modal.LotDetails{
	
	public class UI_LotDetails_ShopLot : UI_LotDetails {
		[SerializeField] private UISprite lotIcon;
		[SerializeField] private UILabel lotDescription;
		#region lifecycle
					
		void Awake ()
		{			
		}

		public override void MountModel(object model)
		{
			UI_ModelGameShopLot item = model as UI_ModelGameShopLot;							
			lotIcon.spriteName = item.UiData.UiIcon;
			lotDescription.text = Language.Get(item.UiData.UiDescription);
		}
		#endregion
	}
}
