/*
 * Describes the lobby scene as build index 1 with the name SceneMain.
 */
using System;
using Common;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace App 
{
	public struct SceneLobby : IScene
	{
		public int Index
		{
			get { return 1; }
		}
		public string Name
		{
			get { return "SceneMain"; }
		}
	}
}
