/*
 * Task that animates a knocked seed view appearing. The view jumps to StartPosition, slides back
 * to where it was and grows along the configured curve over config.time seconds. StartPosition
 * must be set before Init, which captures the view's current position and radius as targets.
 * FrameUpdate runs each frame until IsComplete, then Finish snaps a still active view to its
 * targets and Dispose clears the state for reuse.
 */
using System;
using UnityEngine;

namespace App.Game.Arena.View
{
	public class FxTweenAppearKnockedBubbleView : ITask, IDisposable
	{
		private float progress;
		private float time;
		private float timeStart;

		public Vector3 StartPosition { get; set; }
		public ITask Next { get; set; }

		/// <summary>
		/// Besides the tween running out, the task also completes early if the view has been
		/// cleared or deactivated.
		/// </summary>
		public bool IsComplete { get { return progress >= 1.0f || view == null || !view.Active; } }

		private float targetRadius;
		private Vector3 targetPosition;

		private ISeedView view;
		private Transform transform;
		private FXEntityAppearConfig config;
		private AudioObject audioObj;

		private float rate = 0.5f;
		private Vector3 scale = Vector3.one;

		public ITask Init(params object[] args)
		{
			config = ScriptableSingleton<GameConfigurator>.Instance.FxBubbleKnockedAppearConfig;
			view = (ISeedView) args[0];
			targetPosition = view.Position;
			targetRadius = view.Radius;
			transform = view.View;
			view.Position = StartPosition;

			// Progress is 0 on first use and after Dispose, so the starting scale is the curve's
			// value at 0.
			scale.x = scale.y = scale.z = config.curve.Evaluate(progress);
			transform.localScale = scale;

			// Example: config.time 0.5 gives a rate of 2 per second.
			rate = 1f/config.time;
			timeStart = Time.realtimeSinceStartup;

			ClearLastAudioObj();

			return this;
		}

		public void Dispose()
		{
			progress = 0;
			timeStart = 0;
			view = null;
			ClearLastAudioObj();
		}

		public bool Finish()
		{
			// Only a still active view gets its exact target radius and position back. Dispose
			// runs in either case.
			if (view.Active)
			{
				view.Radius = targetRadius;
				view.Position = targetPosition;
			}

			Dispose();
			return true;
		}

		public void FrameUpdate(float deltaTime)
		{
			// Position follows unscaled real time since Init, and Vector3.Lerp clamps. At rate 2,
			// the view is halfway back after 0.25 s.
			progress = (Time.realtimeSinceStartup - timeStart)*rate;
			view.Position = Vector3.Lerp(StartPosition, targetPosition, progress);

			time += deltaTime;
			// Scale and IsComplete use summed deltaTime instead, clamped to 0..1, which overwrites
			// the real-time progress used just above.
			progress = Mathf.Clamp01(time/config.time);

			scale.x = scale.y = scale.z = config.curve.Evaluate(progress);
			transform.localScale = scale;
		}

		private void ClearLastAudioObj()
		{
			// Stops and releases any audio object still held.
			if (audioObj != null)
			{
				audioObj.Stop();
				audioObj = null;
			}
		}
	}
}
