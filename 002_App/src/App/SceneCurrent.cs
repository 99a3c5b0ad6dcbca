/*
 * Takes a snapshot of the active scene's build index and name at construction; later scene changes
 * do not update it.
 */
using System;
using Common;
using UnityEngine.SceneManagement;

namespace App
{
	public class SceneCurrent : IScene
	{
		public SceneCurrent()
		{
			var current = SceneManager.GetActiveScene();
			Index = current.buildIndex;
			Name = current.name;
		}

		public int Index { get; private set; }
		public string Name { get; private set; }
	}

}
