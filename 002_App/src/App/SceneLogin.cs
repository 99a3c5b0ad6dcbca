/*
 * Describes the login scene as build index 1 named SceneLogin.
 */
using System;
using Common;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace App 
{
	public struct SceneLogin : IScene
	{
		public int Index
		{
			get { return 1; }
		}
		public string Name
		{
			get { return "SceneLogin"; }
		}
	}
}
