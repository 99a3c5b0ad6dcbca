using System.Collections.Generic;
using UnityEngine;

namespace Common.GLCustom
{
	/// <summary>
	/// Circle sector on the arena plane (x, z) around the object: Init sets its length and full
	/// opening angle, Rotate turns its middle towards an input direction. Points holds the outline
	/// (centre, arc, centre) in local space.
	/// </summary>
	public class GLSector : GLRenderer
	{
		private const int SEGMENTS = 16;
		private readonly List<Vector3> points = new List<Vector3>(SEGMENTS + 3);
		private float length;
		private float angle;
		private float direction;

		public List<Vector3> Points { get { return points; } }

		public void Init(float length, float angleInRadian)
		{
			if (Mathf.Approximately(this.length, length) && Mathf.Approximately(angle, angleInRadian) && points.Count > 0)
			{
				return;
			}
			this.length = length;
			angle = angleInRadian;
			Build();
		}

		public void Rotate(float x, float y)
		{
			// A zero input keeps the last direction.
			if (x == 0f && y == 0f)
			{
				return;
			}
			direction = Mathf.Atan2(y, x);
			Build();
		}

		private void Build()
		{
			points.Clear();
			points.Add(Vector3.zero);
			float from = direction - angle * 0.5f;
			for (int i = 0; i <= SEGMENTS; i++)
			{
				float a = from + angle * i / SEGMENTS;
				points.Add(new Vector3(Mathf.Cos(a) * length, 0f, Mathf.Sin(a) * length));
			}
			points.Add(Vector3.zero);
		}
	}
}
