/*
 * Task that pulls a view into a target view, moving it and shrinking its radius each frame. It
 * stops when the radius falls below 0.125, the tween runs out or the target goes away, and then
 * removes the pulled view from the arena on Finish. Callers set the public target and view fields,
 * and Init takes the duration as a float in args[0].
 */
using System;
using UnityEngine;

namespace App.Game.Arena.View
{
	public class FxTweenGravitySeedView : ITask, IDisposable
	{
		public IEntityView target;
		public IEntityView view;

		private float progress;
		public float timeStart;
		private bool isComplete;

		private float rate = 0.5f;

		public ITask Init(params object[] args)
		{
			rate = 1f/((float) args[0]);
			timeStart = Time.realtimeSinceStartup;
			return this;
		}

		public ITask Next { get; set; }
		public bool IsComplete { get { return isComplete || progress >= 1.0f || target == null || !target.Active; } }

		public void Dispose()
		{
			progress = 0;
			target = null;
			timeStart = 0;
			view = null;
		}

		public bool Finish()
		{
			if (view != null)
				view.ArenaRemove();

			Dispose();
			return true;
		}

		public void FrameUpdate(float deltaTime)
		{
			progress = (Time.realtimeSinceStartup - timeStart) * rate;
			// The lerp starts from the current position each frame, so the view closes a growing
			// share of the remaining gap and speeds up as it nears the target.
			view.Position = Vector3.Lerp(view.Position, target.Position, progress);
			// Example: radius 1 at progress 0.5 becomes 0.55, and completion follows once the
			// radius falls below 0.125.
			view.Radius = Mathf.Lerp(view.Radius, 0.1f, progress);

			if (view.Radius < 0.125f)
				isComplete = true;
		}
	}
}
