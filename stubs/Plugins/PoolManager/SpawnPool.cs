// Working replacement for PathologicalGames PoolManager's SpawnPool (not PoolManager): prefabs by
// name (from _perPrefabPoolOptions, or added with CreatePrefabPool); Spawn reuses a despawned
// instance of the prefab or instantiates a new one, puts it under the given parent (else the
// pool) keeping the prefab's local placement, activates it and sends it OnSpawned; Despawn sends
// OnDespawned, deactivates it and parks it under the pool (or the given parent) for reuse.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	[System.Serializable]
	public class PrefabPool
	{
		public Transform prefab;

		public PrefabPool() { }

		public PrefabPool(Transform prefab) { this.prefab = prefab; }
	}

	public class PrefabsDict
	{
		readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

		public Transform this[string key] { get { return prefabs[key]; } }

		public bool ContainsKey(string prefabName) { return prefabs.ContainsKey(prefabName); }

		internal void Add(string prefabName, Transform prefab) { prefabs[prefabName] = prefab; }
	}

	public class SpawnPool : MonoBehaviour
	{
		public string poolName = "";
		public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();
		public readonly PrefabsDict prefabs = new PrefabsDict();

		/// <summary>Each instance made by this pool, with the prefab it came from.</summary>
		readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
		readonly List<Transform> despawned = new List<Transform>();

		void Awake()
		{
			if (string.IsNullOrEmpty(poolName)) poolName = name.Replace("(Clone)", "").Trim();
			foreach (PrefabPool prefabPool in _perPrefabPoolOptions) CreatePrefabPool(prefabPool);
			PoolManager.Pools.Add(this);
		}

		void OnDestroy() { PoolManager.Pools.Remove(this); }

		public void CreatePrefabPool(PrefabPool prefabPool)
		{
			if (prefabPool != null && prefabPool.prefab != null) prefabs.Add(prefabPool.prefab.name, prefabPool.prefab);
		}

		public Transform Spawn(string prefabName) { return Spawn(prefabs[prefabName], null); }

		public Transform Spawn(string prefabName, Transform parent) { return Spawn(prefabs[prefabName], parent); }

		public Transform Spawn(Transform prefab) { return Spawn(prefab, null); }

		public Transform Spawn(Transform prefab, Transform parent)
		{
			Transform inst = null;
			for (int i = 0; i < despawned.Count; i++)
			{
				if (despawned[i] == null) { despawned.RemoveAt(i--); continue; }
				if (prefabOf[despawned[i]] != prefab) continue;
				inst = despawned[i];
				despawned.RemoveAt(i);
				break;
			}
			if (inst == null)
			{
				inst = Instantiate(prefab);
				inst.name = prefab.name + (prefabOf.Count + 1).ToString("#000");
				prefabOf.Add(inst, prefab);
			}
			inst.SetParent(parent != null ? parent : transform, false);
			inst.localPosition = prefab.localPosition;
			inst.localRotation = prefab.localRotation;
			inst.localScale = prefab.localScale;
			inst.gameObject.SetActive(true);
			inst.BroadcastMessage("OnSpawned", SendMessageOptions.DontRequireReceiver);
			return inst;
		}

		public void Despawn(Transform instance) { Despawn(instance, null); }

		public void Despawn(Transform instance, Transform parent)
		{
			if (instance == null || !prefabOf.ContainsKey(instance) || despawned.Contains(instance))
			{
				Debug.LogError(poolName + ": " + (instance != null ? instance.name : "null") + " was not spawned by this pool");
				return;
			}
			instance.BroadcastMessage("OnDespawned", SendMessageOptions.DontRequireReceiver);
			instance.gameObject.SetActive(false);
			instance.SetParent(parent != null ? parent : transform, false);
			despawned.Add(instance);
		}
	}
}
