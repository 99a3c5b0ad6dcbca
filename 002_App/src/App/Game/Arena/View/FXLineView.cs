/*
 * Two-point line from a fixed start to a moving end, with its length capped. Callers run
 * Configurate once, then DrawStart to anchor the start and show the renderer, then Draw with each
 * new end point, and finally DrawStop to clear and hide the line.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
	[RequireComponent(typeof(LineRenderer))]
	public class FXLineView : MonoBehaviour
	{
		[SerializeField] LineRenderer lineRenderer = null;

		public Vector3 PositionStart { get; private set; }
		public Vector3 PositionEnd { get; private set; }
		public float LengthSqr { get; private set; }
		/// <summary>
		/// This is a ratio of squared lengths, so a line at half the maximum length reports 0.25.
		/// </summary>
		public float Progress { get { return Mathf.Clamp01(LengthSqr / lengthMaxSqr);} }

		/// <summary>
		/// Squared distance the end point must move before the line is redrawn.
		/// </summary>
		float threshold = 0.001f;
		float lengthMaxSqr = 1f;

		public void Configurate(float width, float lengthMax)
		{
			lengthMaxSqr = lengthMax * lengthMax;

			if (lineRenderer != null)
			{
				lineRenderer.enabled = false;
				lineRenderer.startWidth = width;
				lineRenderer.endWidth = width;
			}
		}

		void Clear()
		{
			lineRenderer.positionCount = 0;
		}

		public void DrawStop()
		{
			Clear();
			lineRenderer.enabled = false;
		}

		public void DrawStart(Vector3 position)
		{
			Clear();

			LengthSqr = 0f;
			lineRenderer.enabled = true;
			PositionStart = position;
		}

		public void Draw(Vector3 position)
		{
			float length = (position - PositionEnd).sqrMagnitude;
			// The check compares against the last accepted end point, and DrawStart does not reset
			// that point.
			if (length <= threshold)
				return;

			// LengthSqr is stored before the cap check, so a point past the limit still drives
			// Progress to 1 while the drawn end stays where it was.
			LengthSqr = (position - PositionStart).sqrMagnitude;
			if (LengthSqr > lengthMaxSqr)
				return;

			PositionEnd = position;

			lineRenderer.positionCount = 2;
			lineRenderer.SetPosition(0, PositionStart);
			lineRenderer.SetPosition(1, PositionEnd);
		}
	}
}
