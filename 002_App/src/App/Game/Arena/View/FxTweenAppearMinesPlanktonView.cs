/*
 * Task that animates a mines plankton seed view appearing from a given point. Init takes the view
 * from args[0] and the start position from args[1], records the view's current position and radius
 * as targets and moves it to the start. Each FrameUpdate slides the view toward the target by real
 * time and scales it along the configured curve by accumulated frame time. Finish snaps a still
 * active view to its targets before Dispose clears the state.
 */
using System;
using UnityEngine;

namespace App.Game.Arena.View
{
	public class FxTweenAppearMinesPlanktonView : ITask, IDisposable
	{
		private float progress;
		private float time;
		private float timeStart;

		public ITask Next { get; set; }

		public bool IsComplete { get { return progress >= 1.0f || view == null || !view.Active; } }

		private float targetRadius;
		private Vector3 targetPosition;

		private ISeedView view;
		private Transform transform;
		private FXEntityAppearConfig config;

		private float rate = 0.5f;
		private Vector3 scale = Vector3.one;
		private Vector3 startPosition = Vector3.one;

		public ITask Init(params object[] args)
		{
			config = ScriptableSingleton<GameConfigurator>.Instance.FxMinesPlanktonAppearConfig;
			view = (ISeedView) args[0];
			targetPosition = view.Position;
			targetRadius = view.Radius;
			transform = view.View;

			scale.x = scale.y = scale.z = config.curve.Evaluate(progress);
			transform.localScale = scale;

			// args[1] must be a boxed Vector3. It is stored as the lerp origin and also applied to
			// the view at once.
			view.Position = startPosition = (Vector3) args[1];

			rate = 1f/config.time;
			timeStart = Time.realtimeSinceStartup;

			return this;
		}

		public void Dispose()
		{
			progress = 0;
			timeStart = 0;
			view = null;
		}

		public bool Finish()
		{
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
			// This real-time progress is unclamped and feeds only the position lerp, which clamps
			// on its own.
			progress = (Time.realtimeSinceStartup - timeStart)*rate;
			view.Position = Vector3.Lerp(startPosition, targetPosition, progress);

			time += deltaTime;
			// Example: with config.time 0.4 and frames of 0.1 s, progress is 0.5 after two frames
			// and reaches 1, completing the task, after four.
			progress = Mathf.Clamp01(time/config.time);

			scale.x = scale.y = scale.z = config.curve.Evaluate(progress);
			transform.localScale = scale;
		}
	}
}
