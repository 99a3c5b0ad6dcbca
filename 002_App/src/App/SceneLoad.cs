/*
 * Describes the loading scene as build index 0 named SceneLoad.
 */
using System;
using Common;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace App 
{
	public struct SceneLoad : IScene
	{
		public int Index
		{
			get { return 0; }
		}
		public string Name
		{
			get { return "SceneLoad"; }
		}
	}

}
