/*
 * Describes the arena scene as build index 2 with the name SceneArena.
 */
using System;
using Common;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace App 
{
	public struct SceneArena : IScene
	{
		public int Index
		{
			get { return 2; }
		}
		public string Name
		{
			get { return "SceneArena"; }
		}
	}
}
