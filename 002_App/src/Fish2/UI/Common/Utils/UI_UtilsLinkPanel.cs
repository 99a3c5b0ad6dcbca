/*
 * Keeps a panel's clip region sized to a source widget, scaled on each axis by magnifier, and
 * redoes it each time the widget reports a change.
 */
using UnityEngine;

namespace Fish2.UI.Common.Utils {
	[RequireComponent(typeof(UIWidget))]
	public class UI_UtilsLinkPanel : MonoBehaviour {
		[SerializeField] private UIWidget source = null;
		[SerializeField] private UIPanel panel = null; 
		[SerializeField] private Vector2 magnifier = Vector2.one;

		private void Awake() {
			source.onChange += LinkSizes;
		}

		private void OnDestroy() {
			source.onChange -= LinkSizes;
		}

		public void UpdateLink() {
			// Anchors are refreshed first so that the size read in LinkSizes is current.
			source.UpdateAnchors();
			LinkSizes();
		}

		[ContextMenu("Link")]
		public void LinkSizes() {
			// For example, a 200x100 source with magnifier (1, 0.5) gives a 200x50 region at
			// offset zero.
			panel.baseClipRegion = new Vector4(0f, 0f, source.width * magnifier.x, source.height * magnifier.y);
		}
	}
}
