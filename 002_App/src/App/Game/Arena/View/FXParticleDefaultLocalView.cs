/*
 * Particle view that resets its local transform to identity on Init, ignoring every parameter, and
 * plays its first particle system with children each time it is activated.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
	public sealed class FXParticleDefaultLocalView : EntityViewAbstract
	{
		static readonly Vector3 DEFAULT_LOCAL_POSITION = Vector3.zero;
		static Vector3 DEFAULT_LOCAL_SCALE = Vector3.one;
		static readonly Vector3 DEFAULT_LOCAL_ROTATION = new Vector3(0f, 0f, 0f);

		public override bool Active
		{
			set
			{
				gameObject.SetActive(value);
				// Only the first entry of Components.Particles is played (with its children), so
				// that list must not be empty.
				if (value)
					Components.Particles[0].Play(true);
			}
		}

		public override void Init(params object[] param)
		{
			Transform.localScale = DEFAULT_LOCAL_SCALE;
			Transform.localEulerAngles = DEFAULT_LOCAL_ROTATION;
			Transform.localPosition = DEFAULT_LOCAL_POSITION;
		}
	}
}
