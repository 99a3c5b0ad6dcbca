/*
 * Serializable settings for an appearance effect, a curve played over a time, and for trail
 * colours: default and permanent-acceleration gradients and colours, plus a boost colour.
 */
using UnityEngine;
using System;

namespace App.Game
{
	[Serializable]
	public class FXEntityAppearConfig
	{
		public AnimationCurve curve;
		public float time;
	}

	[Serializable]
	public class FxTrailBlobConfig
	{
		[Serializable]
		public class Default
		{
			public Gradient gradient;
			public Color color;
			public Gradient gradientPermanentAcceleration;
			public Color colorPermanentAcceleration;
		}

		[Serializable]
		public class Boost
		{
			public Color color;
		}

		public Default defaultTrail;
		public Boost boostTrail;
	}
}
