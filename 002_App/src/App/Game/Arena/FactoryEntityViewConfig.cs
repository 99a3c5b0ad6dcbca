/*
 * Describes one pooled view type. The serialized fields come from FactoryConfigurator, and the
 * non-serialized fields are filled at runtime by FactoryV1.Prepare.
 */
using UnityEngine;
using System;


namespace App.Game.Arena
{
	[Serializable]
	public class FactoryEntityViewConfig
	{
		public String entityId;
		/// <summary>
		/// Pool sizes, stored as written and passed to the pool along with the rest of the config.
		/// </summary>
		public Int32 countInPool;
		public Int32 recountInPool;
		public String prefabPath;

		[NonSerialized]
		public Transform parent;
		[NonSerialized]
		public GameObject prefab;
		/// <summary>
		/// Set by FactoryV1.Prepare to whether the prefab loaded from Resources.
		/// </summary>
		[NonSerialized]
		public Boolean isValid;

		public void Reset()
		{
		}

		public override string ToString()
		{
			return string.Format(
				" entityId {0}  countInPool {1} recountInPool {2} prefabPath {3} parent {4} prefab {5}",
				entityId,
				countInPool,
				recountInPool,
				prefabPath,
				parent != null ? parent.name : "null",
				prefab != null ? prefab.name : "null");
		}
	}
}
