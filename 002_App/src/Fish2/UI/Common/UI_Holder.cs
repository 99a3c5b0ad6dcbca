using PathologicalGames;
using UnityEngine;

namespace Fish2.UI.Common
{
    /// <summary>
    /// Place in a layout that holds one instance of a pooled prefab: the first GetSpawnedComponent
    /// spawns it under the holder (or takes the one already placed there) and later calls give the
    /// same instance.
    /// </summary>
    public class UI_Holder : MonoBehaviour
    {
        [SerializeField]
        private string prefabName;

        [SerializeField]
        private string poolName = Pools.UI_Pools.cDefaultPool;

        private Transform spawned;

        public T GetSpawnedComponent<T>() where T : Component
        {
            if (spawned == null)
            {
                T placed = GetComponentInChildren<T>(true);
                if (placed != null && placed.transform != transform)
                {
                    spawned = placed.transform;
                    return placed;
                }
                spawned = PoolManager.Pools[poolName].Spawn(prefabName, transform);
                spawned.localPosition = Vector3.zero;
                spawned.localRotation = Quaternion.identity;
                spawned.localScale = Vector3.one;
            }
            return spawned.GetComponent<T>();
        }
    }
}
