/*
 * Looping laser bubble view whose radius scales a main system and a randomly sized child, and
 * which is marked for removal at once instead of playing out.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
	public sealed class FXLaserBubble : EntityParticleView
	{
		[SerializeField] ParticleSystem childFX = null;

		public override float Radius
		{
			get { return radius; }
			set
			{
				radius = value;

				var main = mainFX.main;
				main.startSize = 1.5f * value;
				main = childFX.main;
				// The two-constant curve picks each child start size at random between the two
				// values, for example between 0.32 and 0.64 at radius 2.
				main.startSize = new ParticleSystem.MinMaxCurve(0.32f* value , 0.16f* value);
			}
		}

		protected override bool IsLoop { get { return true; } }

		public override void ArenaRemove()
		{
			// Skips the base removal and sets the state straight to Remove.
			State = EntityViewState.Remove;
		}

		public override void StateReset()
		{
			base.StateReset();
			var main = childFX.main;
			main.loop = IsLoop;
		}
	}
}
