/*
 * A scene-wide overlay whose caption, back button and background are configured through a static
 * call using a screen's display settings. Awake stores the instance in a static field and
 * OnDestroy clears it. When no overlay exists, the call logs a warning and returns.
 */
using Fish2.UI.Lobby.Common.Screens;
using UnityEngine;

namespace Fish2.UI.Lobby {
	public class UI_Overlay : MonoBehaviour {
		#region Inspector variables
		/// <summary>Caption label</summary>
		[SerializeField]
		private UILabel      caption           = default( UILabel );
		[SerializeField]
		private Transform    backHandler       = default( Transform );
		[SerializeField]
		private Transform    captionHandler    = default( Transform );
		[SerializeField]
		private UIWidget     screenBackground  = default( UIWidget );
		#endregion

		/// <summary>
		/// Holds the most recently awakened overlay.
		/// </summary>
		private static UI_Overlay __instance = null;

		#region Static interface members
		public static void PrepareOverlayForScene( UI_Screen.DisplaySettings settings ) {
			// if we not have a overlay element, then nothing to do..
			if( __instance == null ) {
				Debug.LogWarning( "There is no overlay element on the scene, skip caption update request..." );
				return;
			}
			// The caption is displayed only when the key differs from the empty string.
			bool displayCaption = settings.CaptionKey != string.Empty;
			__instance.captionHandler.gameObject.SetActive( displayCaption );
			__instance.screenBackground.gameObject.SetActive( settings.BackgroundRequired );

			//need for update captions after banner changing
			if( displayCaption ) {
				__instance.caption.text           = Language.Get( settings.CaptionKey );
				// Passing true includes inactive children, so the anchors of hidden widgets are
				// refreshed as well.
				var labels = __instance.captionHandler.GetComponentsInChildren<UIWidget>( true );
				foreach( var label in labels ) {
					label.UpdateAnchors();
				}
				// Both branches set the background to white.
				__instance.screenBackground.color = UnityEngine.Color.white;
			} else {
				__instance.screenBackground.color = UnityEngine.Color.white;
			}
			
			__instance.backHandler.gameObject.SetActive( settings.ReturnButtonRequired );
		}
		#endregion

		#region
		private void Awake() {
			__instance = this;
		}

		private void OnDestroy() {
			__instance = null;
		}
		#endregion
	}
}
