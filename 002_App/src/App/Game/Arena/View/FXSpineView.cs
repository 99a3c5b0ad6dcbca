/*
 * Spine skeleton view that tints the skeleton on Init and then scales, centres and tilts its
 * transform from an optional scale parameter.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
	public sealed class FXSpineView : EntityViewAbstract
	{
		private const float SPINE_MULTIPLIER = 0.17f;

		private static readonly Vector3 FX_LOCAL_POSITION = Vector3.zero;
		private static Vector3 FX_LOCAL_SCALE = Vector3.one;
		private static readonly Vector3 FX_LOCAL_ROTATION = new Vector3(90f, 0, 0);
		[SerializeField] private SkeletonAnimation skeleton = null;
		[SerializeField] private Color color;

		public override void StatePrepare()
		{
			base.StatePrepare();
			// This must run before Init, because Init reads skeleton.Skeleton.
			skeleton.Initialize(false);
		}

		public override void Init(params object[] param)
		{
			skeleton.Skeleton.SetColor(color);

			// A null or empty parameter list uses a scale of 1.
			float scale = (param != null && param.Length > 0) ? (float) param[0] : 1.0f;
			float fxScale = scale*SPINE_MULTIPLIER;
			// FX_LOCAL_SCALE is a static shared by every instance, and only x and y are written.
			// Scale 2 gives (0.34, 0.34, 1).
			FX_LOCAL_SCALE.x = FX_LOCAL_SCALE.y = fxScale;
			Transform.localScale = FX_LOCAL_SCALE;
			Transform.localPosition = FX_LOCAL_POSITION;
			Transform.localEulerAngles = FX_LOCAL_ROTATION;
		}
	}
}
