/*
 * Looping bubble particle view with a child system; the radius sets both start sizes, and removal
 * turns off the child's looping so it can play out.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
	public sealed class FXKineticBubble : EntityParticleView
	{
		[SerializeField] ParticleSystem childFX = null;

		public override float Radius
		{
			get { return radius; }
			set
			{
				radius = value;

				var main = mainFX.main;
				// Start sizes apply only to newly emitted particles; radius 2 gives 2.5 for the
				// main system and 2.8 for the child.
				main.startSize = 1.25f * value;

				main = childFX.main;
				main.startSize = 1.4f * value;
			}
		}

		protected override EntityViewState RemoveType { get { return EntityViewState.Remove; } }

		protected override bool IsLoop { get { return true; } }

		public override void ArenaRemove()
		{
			base.ArenaRemove();
			var main = childFX.main;
			// The base call handles the main system, and the child's loop flag is turned off here.
			// StateReset turns it back on for reuse.
			main.loop = false;
		}

		public override void StateReset()
		{
			base.StateReset();
			var main = childFX.main;
			main.loop = IsLoop;
		}
	}
}
