/*
 * Detail panel for inventory items: MountModel casts the model to UI_ModelInvItem and copies its
 * icon sprite name and localized description into the panel.
 */
using UnityEngine;

using UI.Model.Inventory;

namespace Fish2.UI.Lobby.Modal.LotDetails{
	
	public class UI_LotDetails_InvItem : UI_LotDetails {
		[SerializeField] private UISprite lotIcon;
		[SerializeField] private UILabel lotDescription;

		#region lifecycle
					
		void Awake ()
		{			
		}

		public override void MountModel(object model)
		{
			UI_ModelInvItem item = model as UI_ModelInvItem;							
			lotIcon.spriteName = item.VisualData.UiData.UiIcon;
			lotDescription.text = Language.Get(item.VisualData.UiData.UiDescription);
		}
		#endregion
	}
}
