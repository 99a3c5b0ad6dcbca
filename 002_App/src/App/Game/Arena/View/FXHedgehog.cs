/*
 * Particle view whose radius sets a uniform scale, which is tilted flat when shown and marks
 * itself for removal once its non-looping particles have all died out.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
	public sealed class FXHedgehog : EntityParticleView
	{
		[SerializeField] private Transform scaler = null;

		public override float Radius
		{
			get { return radius; }
			// The scale goes on the separate scaler transform rather than the view's own, so
			// radius 2 gives a scale of (2, 2, 2).
			set { radius = value; scaler.localScale = new Vector3(value, value, value); }
		}

		protected override bool IsLoop { get { return false; } }

		public override bool Active
		{
			get { return base.Active; }
			set
			{
				// The early return means the 90° tilt is applied only on a real switch from
				// inactive to active.
				if (value == Active)
				{
					return;
				}

				if (value)
				{
					Transform.localEulerAngles = new Vector3(90.0f,0,0);
				}

				base.Active = value;
			}
		}

		public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
		{
			base.FrameUpdate(serverTime, clientTime, deltaTime);

			// IsAlive(true) also checks child systems, so removal waits until every child has
			// finished too.
			if (!mainFX.IsAlive(true))
			{
				State = EntityViewState.Remove;
			}
		}
	}
}
