/*
 * Sprite view that fades its image from opaque to transparent over two seconds and then removes
 * itself from the arena.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
	public class FXSkeletonFishView : EntityViewAbstract
	{
		private float time;
		[SerializeField] private SpriteRenderer image = null;

		private Color color = Color.white;

		public override void Init(params object[] param)
		{
			time = 2.0f;
			color.a = 1.0f;
			// param[0] must be a boxed float, and it becomes the radius.
			Radius = (float)param[0];
		}

		public override void StatePrepare()
		{
			base.StatePrepare();
			if (image == null)
			{
				// Falls back to the renderer named "View" when no image was serialized.
				image = (SpriteRenderer) Components.RendererByName("View");
			}
		}

		public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
		{
			time -= deltaTime;
			// Alpha falls by 0.5 per second from 1, so it reaches 0 just as the 2-second timer
			// runs out.
			color.a -= deltaTime*0.5f;
			image.color = color;

			if (time < 0f)
			{
				ArenaRemove();
			}
		}
	}
}
