/*
 * Base component that gives UI objects one set of lifecycle hooks, whether they are pooled or not.
 * Preparation waits until the pool named "UI DefaultPool" exists, then runs Validate and
 * InitialPrepare once. Non-pooled objects are reset immediately; pooled ones are reset on each
 * OnSpawned from PoolManager. IsSpawned pairs ResetAfterSpawn with ClearBeforeDespawn, so
 * overrides must call base to keep it accurate.
 */
using UnityEngine;
using System.Linq;
using PathologicalGames;

namespace UI.Common
{
    public class UI_Behaviour : MonoBehaviour
    {
        private string poolName = string.Empty;

        public bool IsPrepared { get; private set; }
        public bool IsPoolable { get; private set; }
        public bool IsSpawned { get; private set; }

        protected string PoolName { get { return poolName; } }

        // Create
        protected virtual void Validate() {
        }

        // Create
        protected virtual void InitialPrepare() {
        }

        // Destroy
        protected virtual void ClearBeforeDestroy() {
        }

        // After Create / After Spawn
        protected virtual void ResetAfterSpawn() {
            IsSpawned = true;
        }

        // Before Despawn / Before Destroy
        protected virtual void ClearBeforeDespawn() {
            IsSpawned = false;
        }

        #region Event handlers

        void Awake() {
            SpawnPool parentPool;
            // If the default pool does not exist yet, preparation is deferred to the pool's
            // creation callback.
            if (PoolManager.Pools.TryGetValue("UI DefaultPool", out parentPool)) {
                Prepare();
            }
            else {
                PoolManager.Pools.AddOnCreatedDelegate("UI DefaultPool", OnSpawnPoolReady);
            }
        }

        void OnDestroy() {

            // An object destroyed while spawned still gets its despawn cleanup, which runs before
            // ClearBeforeDestroy.
            if (IsSpawned) {
                ClearBeforeDespawn();
            }

            ClearBeforeDestroy();
            // Unsubscribes in case the pool was never created while this object lived.
            PoolManager.Pools.RemoveOnCreatedDelegate("UI DefaultPool", OnSpawnPoolReady);
        }

        #endregion

        void Prepare() {
            if (IsPrepared) {
                return;
            }

            IsPrepared = true;

            PoolManager.Pools.RemoveOnCreatedDelegate("UI DefaultPool", OnSpawnPoolReady);
            Validate();
            InitialPrepare();

            // IsPoolable is read only here, so it affects preparation only if it was set before
            // Prepare runs. Otherwise ResetAfterSpawn runs now, and OnSpawned later skips it
            // because IsSpawned is already true.
            if (!IsPoolable) {
                ResetAfterSpawn();
            }
        }

        void __MakePoolable(string p) {
            poolName = p;
            IsPoolable = true;
        }

        // Called on the instance by PoolManager when this instance has been Spawned
        void OnSpawned() {
            Prepare();

            if (IsSpawned) {
                return;
            }

            ResetAfterSpawn();
        }

        // Called on the instance by PoolManager when this instance has been Despawned
        void OnDespawned() {
            if (!IsSpawned) {
                return;
            }

            ClearBeforeDespawn();
        }

        void OnSpawnPoolReady(SpawnPool pool) {
            Prepare();
        }

        /// <summary>
        /// Despawns the object from pool
        /// </summary>
        public virtual void DespawnSelf() {
            // Does nothing when no pool is registered under PoolName. On despawn, the transform is
            // parented under the pool's transform.
            if (PoolManager.Pools.ContainsKey(PoolName)) {
                SpawnPool spawnPool = PoolManager.Pools[PoolName];
                spawnPool.Despawn(transform, spawnPool.transform);
            }
        }
    }
}
