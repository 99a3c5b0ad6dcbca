// Working replacement for GoKit's GoSpline (not GoKit): a path through nodes: straight lines for
// 2 nodes (or when asked), a quadratic Bezier for 3, a cubic Bezier for 4 and a Catmull-Rom
// curve for more (whose first and last nodes only steer it). buildPath measures it so that a
// tween moves along it at an even speed.
using System.Collections.Generic;
using UnityEngine;

public class GoSpline
{
	const int SamplesPerNode = 20;

	readonly List<Vector3> nodes;
	readonly GoSplineType splineType;
	float[] sampleLengths;

	public GoSpline(List<Vector3> nodes, bool useStraightLines = false)
	{
		this.nodes = new List<Vector3>(nodes);
		if (useStraightLines || nodes.Count == 2) splineType = GoSplineType.StraightLine;
		else if (nodes.Count == 3) splineType = GoSplineType.QuadraticBezier;
		else if (nodes.Count == 4) splineType = GoSplineType.CubicBezier;
		else splineType = GoSplineType.CatmullRom;
	}

	/// <summary>Measures the path: the length covered at each of evenly spaced curve parameters.</summary>
	public void buildPath()
	{
		int count = SamplesPerNode * nodes.Count;
		sampleLengths = new float[count + 1];
		Vector3 last = getPoint(0f);
		for (int i = 1; i <= count; i++)
		{
			Vector3 p = getPoint((float)i / count);
			sampleLengths[i] = sampleLengths[i - 1] + Vector3.Distance(last, p);
			last = p;
		}
	}

	/// <summary>The point a fraction t of the way along the path (by length once built).</summary>
	public Vector3 getPointOnPath(float t)
	{
		t = Mathf.Clamp01(t);
		if (sampleLengths == null || sampleLengths[sampleLengths.Length - 1] <= 0f) return getPoint(t);
		int count = sampleLengths.Length - 1;
		float target = t * sampleLengths[count];
		int i = 1;
		while (i < count && sampleLengths[i] < target) i++;
		float span = sampleLengths[i] - sampleLengths[i - 1];
		float f = span > 0f ? (target - sampleLengths[i - 1]) / span : 0f;
		return getPoint((i - 1 + f) / count);
	}

	Vector3 getPoint(float t)
	{
		switch (splineType)
		{
			case GoSplineType.QuadraticBezier:
				return (1f - t) * (1f - t) * nodes[0] + 2f * (1f - t) * t * nodes[1] + t * t * nodes[2];
			case GoSplineType.CubicBezier:
				float u = 1f - t;
				return u * u * u * nodes[0] + 3f * u * u * t * nodes[1] + 3f * u * t * t * nodes[2] + t * t * t * nodes[3];
			case GoSplineType.CatmullRom:
			{
				int sections = nodes.Count - 3;
				int n = Mathf.Min(Mathf.FloorToInt(t * sections), sections - 1);
				float s = t * sections - n;
				Vector3 a = nodes[n], b = nodes[n + 1], c = nodes[n + 2], d = nodes[n + 3];
				return 0.5f * ((-a + 3f * b - 3f * c + d) * (s * s * s) + (2f * a - 5f * b + 4f * c - d) * (s * s) + (-a + c) * s + 2f * b);
			}
			default:
			{
				if (nodes.Count < 2) return nodes.Count == 1 ? nodes[0] : Vector3.zero;
				int segments = nodes.Count - 1;
				int n = Mathf.Min(Mathf.FloorToInt(t * segments), segments - 1);
				return Vector3.Lerp(nodes[n], nodes[n + 1], t * segments - n);
			}
		}
	}
}
