/*
 * Resizes an NGUI grid's cells to fill a widget whenever the widget reports a change: width is
 * split evenly across the children, height across the rows, and then the grid is repositioned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Fish2.UI.Common.Utils {
	[ExecuteInEditMode]
	public class UI_UtilsCalcGridSize : MonoBehaviour {
		[SerializeField] private UIWidget widget = null;
		[SerializeField] private UIGrid grid = null;
		[SerializeField] private bool calcHeight = false;
		[SerializeField] private bool calcWidth = true;

		private UIWidget.OnDimensionsChanged onDimensionsChanged = null;

		private void Awake() {
			// Assigning with = replaces any handler already set on this widget instead of adding
			// to it.
			widget.onChange = OnWidgetDimentionChanged;
		}

		private void OnWidgetDimentionChanged() {
			List<Transform> children = grid.GetChildList();

			if (children != null && children.Count > 0) {
				if (calcWidth) {
					// Every child gets an equal share of the full width, e.g. a widget 300 wide
					// with 4 children gives cells 75 wide.
					grid.cellWidth = (float)widget.width / children.Count;
				}
				if (calcHeight) {
					int lines = 0;
					if (grid.maxPerLine > 0) {
						// Rounding up counts a partial last line, e.g. 7 children at 3 per
						// line count as 3 lines.
						lines = (children.Count + grid.maxPerLine - 1) / grid.maxPerLine;
					}

					// With one line, or with maxPerLine at 0, the cell height stays as it was.
					if (lines > 1) {
						grid.cellHeight = (float)widget.height / lines;
					}
				}

				grid.Reposition();
			}
		}
	}
}
