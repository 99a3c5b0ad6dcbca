/*
 * Shows one of two ranking pages, friends or ladders, inside a layered element, and switches
 * between them when a tab toggle is clicked. InitialPrepare refreshes the anchors of every page
 * and calls Init on each one, then subscribes to account region changes so the region texture
 * stays current. ClearBeforeDestroy removes that subscription. Each time the element opens, the
 * remembered tab's page is shown again and prepared.
 */
using System.Linq;
using App;
using Fish2.UI.Common.Elements;
using eState = Fish2.UI.Common.Elements.UI_Element.eState;
using Fish2.UI.Lobby.Tops.Elements;
using Fish2.UI.Lobby.Tops.Pages;
using Fish2.UI.Common;
using UI.Model;

namespace Fish2.UI.Lobby.Tops {
	public class UI_TopTable : UI_ElementDepended {
		#region Inspector variables
		[UnityEngine.SerializeField]
		private UI_LayeredElement pages    = default( UI_LayeredElement );
		[UnityEngine.SerializeField]
		private UITexture         regionKey = default( UITexture );
		#endregion

		/// <summary>
		/// Each value is used directly as a layer index in pages: Friends is 0 and Ladders is 1, so
		/// the enum order must match the layer order.
		/// </summary>
		public enum eContent {
			Friends,
			Ladders,
			Unknown
		}


		private eContent currentTab = eContent.Friends;

		protected override void InitialPrepare() {
			base.InitialPrepare();
			pages.Layers.ToList().ForEach( x => {
				x.BroadcastMessage( "UpdateAnchors", UnityEngine.SendMessageOptions.DontRequireReceiver );
				x.GetComponent<UI_Page>().Init();
			} );
			UI_Model.Account.Stats.WhenRegionChangedEvent += WhenRegionChanged;
		}

		protected override void ClearBeforeDestroy() {
			base.ClearBeforeDestroy();
			UI_Model.Account.Stats.WhenRegionChangedEvent -= WhenRegionChanged;
		}

		protected override void OnStateChange( eState state ) {
			base.OnStateChange( state );
			if( state == eState.Open ) {
				PreparePage( currentTab );
			}
		}

		private void PreparePage( eContent pageKey ) {
			// Converts the tab to a layer index. For example, Ladders becomes 1, so only layer 1
			// is turned on and its page is prepared.
			int elementIndex = (int)pageKey;
			pages.TurnOnOnly( elementIndex );
			pages.Layers[elementIndex].GetComponent<UI_Page>().Prepare();
		}

		private void WhenRegionChanged( App.Region region, App.Region regionPrevious ) {
			regionKey.mainTexture = region.ToTexture();
			regionKey.MakePixelPerfect();
		}

		#region UI callbacks
		public void HandleToggleSwitch() {
			if( UIToggle.current != null ) {
				UI_TopTab tab = UIToggle.current.GetComponent<UI_TopTab>();
				// Acts only when the element is open and the toggle is being switched on, so the
				// switch-off event from the previously checked toggle is ignored.
				if( Element.State == eState.Open && UIToggle.current.value ) {
					// The click sound plays only when the tab actually changes, but the page is
					// prepared again either way.
					if( currentTab != tab.Content ) {
						AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play( "c_btn_click" );
					}
					currentTab = tab.Content;
					PreparePage( currentTab );
				}
			}
		}
		#endregion
	}
}
