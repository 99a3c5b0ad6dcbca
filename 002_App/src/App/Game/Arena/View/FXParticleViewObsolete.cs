/*
 * Particle view driven by a ParticleSystemScale. Init expects param[0] as a float scale and
 * param[1] as a bool that, when true, resets the local transform. With playOnce set, the view
 * removes itself from the arena after removeTime seconds.
 */
using System;
using UnityEngine;

namespace App.Game.Arena.View
{
	[Obsolete("THIS SCRIPT IS OBSOLETE. YOU NEED USE THE FXPARTICLEVIEW NOW")]
	public sealed class FXParticleViewObsolete : EntityViewAbstract
	{
		static readonly Vector3 FX_LOCAL_POSITION = Vector3.zero;
		static Vector3 FX_LOCAL_SCALE = Vector3.one;
		static readonly Vector3 FX_LOCAL_ROTATION = new Vector3(0f, 0f, 0f);

		[SerializeField] ParticleSystemScale particle = null;
		[SerializeField] bool playOnce = false;

		float time;
		[SerializeField] float removeTime = 4f;

		public override void Init(params object[] param)
		{
			// The countdown restarts on every Init, before the parameters are checked.
			time = removeTime;

			// A null parameter list or one with fewer than two entries logs an error, destroys the
			// object and ends Init here.
			if (param == null || param.Length < 2)
			{
				LoggingPlugin.Logger.Error("[FX PARTICLE VIEW] signature mismatch " + gameObject.name);
				Destroy(gameObject);
				return;
			}

			if ((bool)param[1])
			{
				Transform.localScale = FX_LOCAL_SCALE;
				Transform.localPosition = FX_LOCAL_POSITION;
				Transform.localEulerAngles = FX_LOCAL_ROTATION;
			}

			if (particle != null)
				particle.Scale((float)param[0]);
		}

		public override bool Active
		{
			set
			{
				gameObject.SetActive(value);
				if (value)
					particle.Play();
			}
		}

		public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
		{
			// Base FrameUpdate is never called. Views without playOnce do nothing per frame and
			// are never timed out.
			if (!playOnce)
				return;

			// With the default of 4 seconds, removal fires on the first frame where the remaining
			// time drops below zero.
			time -= deltaTime;
			if (time < 0f)
				ArenaRemove();
		}
	}
}
