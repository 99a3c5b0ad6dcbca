/*
 * Task that pulses a booster's image scale between 1 and 0.8 while the booster view stays Active.
 * Finish puts the image back to unit scale.
 */
using System;
using UnityEngine;

namespace App.Game.Arena.View
{
	public class FxTweenIdleBoosterSeedView : ITask, IDisposable
	{
		public ISeedView view;

		private float time = 0;

		private Transform transform;
		private Vector3 scale = Vector3.one;
		private float speed = 0.3f;

		public bool IsComplete { get { return transform == null || view.State != EntityViewState.Active; } }

		public bool Finish()
		{
			transform.localScale = Vector3.one;
			Dispose();
			return true;
		}

		public void Dispose()
		{
			view = null;
			scale = Vector3.one;
			transform = null;
		}

		public void FrameUpdate(float deltaTime)
		{
			time += deltaTime;

			// PingPong of time*0.3 within 0..0.2 peaks after about 0.67 s and returns to 0 at
			// about 1.33 s, so the scale dips to 0.8 and back on each cycle.
			scale.x = scale.y = scale.z = 1.0f - Mathf.PingPong(time*speed, 0.2f);
			transform.localScale = scale;
		}

		public ITask Init(params object[] args)
		{
			view = (ISeedView) args[0];
			// The view in args[0] must be a BoosterView, since its ViewImage transform is the one
			// pulsed.
			transform = ((BoosterView) view).ViewImage;

			return this;
		}

		public ITask Next { get; set; }
	}
}
