/*
 * Invisible UI Graphic: its mesh is always emptied and dirty marking is skipped, so it can take
 * part in UI raycasts without drawing anything.
 */
using UnityEngine.UI;

namespace App.Game.UI
{
	public class UINonDrawingImageRaycaster : Graphic
	{
		public override void SetMaterialDirty()
		{
		}

		public override void SetVerticesDirty()
		{
		}

		protected override void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
		}
	}
}
