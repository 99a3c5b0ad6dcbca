/*
 * Keeps a keyed list of UI models built from PlayerMarker records. UI_ModelPlayerKillers hands a
 * private UI_ModelContainer the input list and serves as its strategy through the interfaces it
 * implements. The strategy takes each key from the marker's UTF-8 name, creates a model for a
 * marker, refreshes a model's nickname and angle, and allows every removal. Update passes a marker
 * list to the container, and Clear passes an empty one. OnAdded and OnRemoved forward
 * subscriptions to the container's own add and remove events.
 */
using System;
using System.Collections.Generic;
using System.Text;

using BW;

using AppModel;

using UI.Model.Common;

namespace UI.Model.Battle {

	//##################################################################################################
	public class UI_ModelPlayerKiller {
		
		//==================================================================================================
		public event Action<UI_ModelPlayerKiller> OnChange;
		//==================================================================================================
		//==================================================================================================
		public UI_ModelPlayerKiller() { } 


		//==================================================================================================
		public string Nickname { get; internal set; }
		public float Angle { get; internal set; }
		//==================================================================================================

		//==================================================================================================
		internal void RaiseUpdateEvents()
		{
			// Raised after UpdateContainerElement has set both fields, so observers read the
			// refreshed nickname and angle.
			if(OnChange != null)
				OnChange(this);
		}
	}
	//##################################################################################################
	//##################################################################################################
	public class UI_ModelPlayerKillers
		:
		IModelContainerModifyStrategy<string, UI_ModelPlayerKiller, PlayerMarker>,
		IModelContainerCheckModifyStrategy<string, UI_ModelPlayerKiller, PlayerMarker>,
		IModelContainerUpdateStrategy<string, UI_ModelPlayerKiller, PlayerMarker>
	{

		//==========================================================================================
		public event Action<IUI_ModelContainer<string, UI_ModelPlayerKiller>, IList<UI_ModelPlayerKiller>> OnAdded {
			// The handler is attached to the container itself, so the add notifications come from
			// the container.
			add { container.OnContainerAddEvent += value; }
			remove { container.OnContainerAddEvent -= value; }
		}
		//==========================================================================================
		public event Action<IUI_ModelContainer<string, UI_ModelPlayerKiller>, IList<UI_ModelPlayerKiller>> OnRemoved {
			add { container.OnContainerRemoveEvent += value; }
			remove { container.OnContainerRemoveEvent -= value; }
		}
		//==========================================================================================

		//==========================================================================================
		//==========================================================================================
		private UI_ModelContainer<string, UI_ModelPlayerKiller> container = new UI_ModelContainer<string, UI_ModelPlayerKiller>();
		//==========================================================================================
		public UI_ModelPlayerKillers() { }
		//==========================================================================================
		//==========================================================================================

		//==========================================================================================
		//==========================================================================================
		public void Clear() {
			// Clearing goes through the same update path as normal data, using an empty list, so
			// the container handles the removals in its usual way.
			Update(new StreamList<PlayerMarker>());
		}
		//==========================================================================================
		public void Update(StreamList<PlayerMarker> input) {
			// A null input is ignored and the current entries stay. The container receives null as
			// its PData argument.
			if(input != null) {
				container.UpdateData(null, input, this);
			}
		}

		#region	IModelContainerModifyStrategy - string, UI_ModelPlayerKiller, PlayerMarker
		//==========================================================================================
		public string GetContainerKey(PlayerMarker pdataElement) {
			// The key is the decoded name, so two markers with the same name bytes map to the same
			// key.
			return Encoding.UTF8.GetString(pdataElement.name.buffer);
		}
		//==========================================================================================
		public void UpdateContainerElement(UI_ModelPlayerKiller value, PData.PData pdata, PlayerMarker pdataElement) {
			value.Nickname = Encoding.UTF8.GetString(pdataElement.name.buffer);
			// Yaw is taken in radians, negated and turned into degrees. For example, yaw 1.5708
			// (π/2) gives an Angle of about -90.
			value.Angle = -pdataElement.yaw * UnityEngine.Mathf.Rad2Deg;
			value.RaiseUpdateEvents();
		}
		//==========================================================================================
		public UI_ModelPlayerKiller CreateContainerValue(PlayerMarker pdataElement) {
			// Fills the same fields as UpdateContainerElement but raises no OnChange, since the
			// new model has no subscribers yet.
			UI_ModelPlayerKiller model = new UI_ModelPlayerKiller(){
				Nickname	= Encoding.UTF8.GetString(pdataElement.name.buffer),
				Angle		= -pdataElement.yaw * UnityEngine.Mathf.Rad2Deg,
			};
			return model;
		}
		//==========================================================================================
		public bool CanRemove(string key, UI_ModelPlayerKiller value) {
			// Every entry may be removed, whatever its key or value.
			return true;
		}
		#endregion
	}
}
