/*
 * Parallax layer that shifts its local XY position by a fraction of the world x and z position,
 * set by the ratio of the layer's size to the field's size.
 */
using UnityEngine;

namespace App.Game
{
	public class ArenaBackgroundParallaxLayerV0 : ArenaBackgroundParallaxLayer
	{
		[SerializeField] private Vector2 layerSize;

		private Vector2 layerCoeff;

		public override void Init(float fieldWidth, float fieldHeight, float borderLeftX, float borderDownY)
		{
			// The halves cancel out, so each coefficient is just the layer size divided by the
			// field size, for example 40/140 ≈ 0.286.
			layerCoeff = new Vector2(layerSize.x/2/(fieldWidth/2),
				layerSize.y/2/(fieldHeight/2));
		}
		
		public override void PositionUpdate(Vector3 pos, Rect view)
		{
			pos.x -= 70;
			pos.z -= 70;

			// Example: pos.x 140 becomes 70 after the shift and gives 70 − 70·0.286 ≈ 50. World z
			// maps to local y.
			transform.localPosition = new Vector3(
				pos.x - pos.x * layerCoeff.x,
				pos.z - pos.z * layerCoeff.y,
				0);
		}
	}
}
