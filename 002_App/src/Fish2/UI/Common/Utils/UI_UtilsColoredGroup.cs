/*
 * Copies one serialized color onto each listed widget when run by hand from the component's
 * context menu.
 */
using UnityEngine;

namespace Fish2.UI.Common.Utils {
	[ExecuteInEditMode]
	public class UI_UtilsColoredGroup : MonoBehaviour {
		[SerializeField] private UIWidget[] widgets = null;
		[SerializeField] private Color color = Color.white;

		private Color previousColor = Color.cyan;

		[ContextMenu("Update Color")]
		private void UpdateColor() {
			if (widgets != null) {
				foreach (var widget in widgets) {
					widget.color = color;
				}
			}
		}
	}
}
