// Working replacement for GoKit's easing equations (not GoKit): Robert Penner's curves, each
// taking (time, begin, change, duration). GoEaseSinusoidal is the one class the game names;
// GoEasing.GoEase picks a curve by GoEaseType for the tweens (two game files import the GoEasing
// namespace).
using System;
using UnityEngine;

public static class GoEaseSinusoidal
{
	public static float EaseIn(float t, float b, float c, float d) { return -c * Mathf.Cos(t / d * (Mathf.PI / 2f)) + c + b; }

	public static float EaseOut(float t, float b, float c, float d) { return c * Mathf.Sin(t / d * (Mathf.PI / 2f)) + b; }

	public static float EaseInOut(float t, float b, float c, float d) { return -c / 2f * (Mathf.Cos(Mathf.PI * t / d) - 1f) + b; }
}

namespace GoEasing
{
	/// <summary>The curves by GoEaseType, as a 0..1 time to a progress that may overshoot.</summary>
	internal static class GoEase
	{
		public static float Ease(GoEaseType type, float t)
		{
			switch (type)
			{
				case GoEaseType.SineIn: return GoEaseSinusoidal.EaseIn(t, 0f, 1f, 1f);
				case GoEaseType.SineOut: return GoEaseSinusoidal.EaseOut(t, 0f, 1f, 1f);
				case GoEaseType.SineInOut: return GoEaseSinusoidal.EaseInOut(t, 0f, 1f, 1f);
				case GoEaseType.QuadIn: return Pow(t, 2);
				case GoEaseType.QuadOut: return 1f - Pow(1f - t, 2);
				case GoEaseType.QuadInOut: return t < 0.5f ? Pow(t * 2f, 2) / 2f : 1f - Pow((1f - t) * 2f, 2) / 2f;
				case GoEaseType.CubicIn: return Pow(t, 3);
				case GoEaseType.QuintIn: return Pow(t, 5);
				case GoEaseType.QuintOut: return 1f - Pow(1f - t, 5);
				case GoEaseType.CircIn: return 1f - Mathf.Sqrt(1f - t * t);
				case GoEaseType.CircOut: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
				case GoEaseType.ElasticOut: return t == 0f || t == 1f ? t : Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - 0.075f) * (2f * Mathf.PI) / 0.3f) + 1f;
				// Punch swings away and settles back, so it ends where it began.
				case GoEaseType.Punch: return t == 0f || t == 1f ? 0f : Mathf.Pow(2f, -10f * t) * Mathf.Sin(t * (2f * Mathf.PI) / 0.3f);
				case GoEaseType.BackOut: t -= 1f; return t * t * (2.70158f * t + 1.70158f) + 1f;
				default: return t;
			}
		}

		static float Pow(float t, int n) { return (float)Math.Pow(t, n); }
	}
}
