// Working replacement for PathologicalGames PoolManager (not PoolManager): PoolManager.Pools is
// the registry of spawn pools by name; a SpawnPool registers itself on Awake (under poolName, or
// else its object's name), tells the OnCreated delegates waiting for that name, and leaves on
// destroy.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict
	{
		public delegate void OnCreatedDelegate(SpawnPool pool);

		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();
		readonly Dictionary<string, OnCreatedDelegate> onCreated = new Dictionary<string, OnCreatedDelegate>();

		public SpawnPool this[string key]
		{
			get
			{
				SpawnPool pool;
				if (!pools.TryGetValue(key, out pool))
					throw new KeyNotFoundException("A Pool with the name '" + key + "' not found. Pools: " + string.Join(", ", pools.Keys));
				return pool;
			}
		}

		public bool ContainsKey(string poolName) { return pools.ContainsKey(poolName); }

		public bool TryGetValue(string poolName, out SpawnPool spawnPool) { return pools.TryGetValue(poolName, out spawnPool); }

		public void AddOnCreatedDelegate(string poolName, OnCreatedDelegate createdDelegate)
		{
			OnCreatedDelegate existing;
			onCreated.TryGetValue(poolName, out existing);
			onCreated[poolName] = existing + createdDelegate;
		}

		public void RemoveOnCreatedDelegate(string poolName, OnCreatedDelegate createdDelegate)
		{
			OnCreatedDelegate existing;
			if (!onCreated.TryGetValue(poolName, out existing)) return;
			existing -= createdDelegate;
			if (existing == null) onCreated.Remove(poolName);
			else onCreated[poolName] = existing;
		}

		internal void Add(SpawnPool pool)
		{
			if (pools.ContainsKey(pool.poolName))
			{
				Debug.LogError("A pool with the name '" + pool.poolName + "' already exists");
				return;
			}
			pools.Add(pool.poolName, pool);
			OnCreatedDelegate created;
			if (onCreated.TryGetValue(pool.poolName, out created)) created(pool);
		}

		internal void Remove(SpawnPool pool)
		{
			SpawnPool known;
			if (pools.TryGetValue(pool.poolName, out known) && known == pool) pools.Remove(pool.poolName);
		}
	}
}
