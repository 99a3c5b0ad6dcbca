/*
 * Describes the fallback scene as build index 3 named SceneFallback.
 */
using System;
using Common;

namespace App
{
	public struct SceneFallback : IScene
	{
		public int Index
		{
			get { return 3; }
		}
		public string Name
		{
			get { return "SceneFallback"; }
		}
	}
}
