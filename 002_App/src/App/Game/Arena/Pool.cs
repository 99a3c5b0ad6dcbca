/*
 * Keeps stacks of inactive entity views per type id, so views are reused instead of instantiated
 * each time. Configurate indexes the configs, then Init builds the container hierarchy and
 * prefills every valid type. Get pops a view, creating more when a stack is empty, and Set returns
 * a view to sleep off-screen. Get, Set and Has need the storage that Init creates.
 */
using System;
using System.Collections.Generic;
using App.Game.Arena.View;
using UnityEngine;

namespace App.Game.Arena
{
    public class Pool : IDisposable
    {
        public Transform ContainerPool { get; private set; }

        private IEntityView viewTemp;

        private Dictionary<string, Stack<IEntityView>> storage;
        private Dictionary<string, FactoryEntityViewConfig> configs;

        private readonly Vector2 defaultPosition = new Vector2(-10000, -10000);
        /// <summary>
        /// Counts up from 1 as views are created; Dispose sets it to -1.
        /// </summary>
        private int instanceId = 1;


        public Pool()
        {
        }

        /// <summary>
        /// Destroying the pool root also removes the per-type containers and the sleeping views
        /// parented under them.
        /// </summary>
        public void Dispose()
        {
            UnityEngine.Object.Destroy(ContainerPool.gameObject);
            ContainerPool = null;
            storage.Clear();
            storage = null;
            viewTemp = null;
            instanceId = -1;
        }

        public void Configurate(List<FactoryEntityViewConfig> configsList)
        {
            // Dictionary.Add throws on a duplicate entityId. Each config is Reset as it is
            // indexed.
            configs = new Dictionary<string, FactoryEntityViewConfig>(configsList.Count);
            foreach (var cfgView in configsList)
            {
                configs.Add(cfgView.entityId, cfgView);
                cfgView.Reset();
            }
        }

        public bool Has(string entityId)
        {
            return !string.IsNullOrEmpty(entityId) && storage.ContainsKey(entityId);
        }

        /// <summary>
        /// An unknown id is logged and replaced by the "Unimplemented" type. If that type is also
        /// missing, or creation fails, the exception is caught, a warning is logged and null is
        /// returned. An empty stack is refilled with a batch sized by recountInPool.
        /// </summary>
        public IEntityView Get(string entityId)
        {
            var temp = entityId;
            if (!Has(entityId))
            {
                ReportException("not implemented entity " + entityId);
                entityId = "Unimplemented";
            }
            try
            {
                if (storage[entityId].Count < 1)
                {
                    var cfg = configs[entityId];
                    Create(cfg.recountInPool, entityId, cfg.prefab, cfg.parent);
                }
                viewTemp = storage[entityId].Pop();
            }
            catch
            {
                Debug.LogWarning("!!!!!!!! " + entityId + " !!!! " + temp);
                viewTemp = null;
            }

            return viewTemp;
        }

        /// <summary>
        /// The view's TypeID must have a stack; null views are ignored.
        /// </summary>
        public void Set(IEntityView view)
        {
            if (view == null)
            {
                return;
            }
            storage[view.TypeID].Push(view);
            view.StateReset();

            Sleep(view);
        }

        /// <summary>
        /// Marks the view Sleep, deactivates it, moves it to defaultPosition and reparents it under
        /// its type's container, keeping its world position.
        /// </summary>
        private void Sleep(IEntityView view)
        {
            view.State = EntityViewState.Sleep;
            view.Active = false;
            view.Transform.position = defaultPosition;
            view.Transform.SetParent(configs[view.TypeID].parent, true);
        }


        /// <summary>
        /// The post-decrement test runs count + 1 times: 3 creates 4 views, 0 creates 1, and -1
        /// creates none.
        /// </summary>
        public void Create(int count, string typeId, GameObject prefab, Transform parent)
        {
            while (count-- >= 0)
            {
                Create(typeId, prefab, parent);
            }
        }
        /// <summary>
        /// Each view gets its type id and the next instance id, is marked Create, then goes
        /// straight into the pool through Set.
        /// </summary>
        public IEntityView Create(string typeId, GameObject prefab, Transform parent)
        {
            var view = Instantiate(typeId, prefab);

            view.TypeID = typeId;

            view.ID = instanceId++;
            view.State = EntityViewState.Create;

            view.Transform.SetParent(parent, true);

            Set(view);
            return view;
        }

        public bool ConfigRemove(string key)
        {
            return configs != null && configs.Remove(key);
        }

        /// <summary>
        /// Spawns the prefab at defaultPosition and looks up its IEntityView component. A missing
        /// prefab or component is reported and yields null.
        /// </summary>
        public IEntityView Instantiate(string typeId, GameObject prefab)
        {
            if (prefab == null)
            {
                ReportException("prefab is null " + typeId);
                return null;
            }
            var view = UnityEngine.Object.Instantiate(prefab, defaultPosition, Quaternion.identity).
                GetComponent(typeof(IEntityView)) as IEntityView;

            if (view == null)
            {
                ReportException("instant, view is null " + typeId);
                return null;
            }

            return view;
        }

        private void ReportException(string message)
        {
            var exception = new ArenaException("[Pool] " + message);
            Debug.LogException(exception);
        }

        /// <summary>
        /// Invalid configs get no stack, so Has returns false for them and Get falls back to
        /// "Unimplemented". The prefill creates countInPool times scale plus one views, so 5 with
        /// scale 2 gives 11. An exception for one type is logged and the loop moves on.
        /// </summary>
        public void Init(Transform container, int scale)
        {
            ContainerPool = new GameObject("Pool").transform;
            ContainerPool.SetParent(container);

            storage = new Dictionary<string, Stack<IEntityView>>(configs.Count);

            foreach (var cfg in configs)
            {
                try
                {
                    if (!cfg.Value.isValid)
                    {
                        continue;
                    }
                    storage.Add(cfg.Key, new Stack<IEntityView>());
                    cfg.Value.parent = new GameObject(cfg.Key).transform;
                    cfg.Value.parent.SetParent(ContainerPool);
                    var count = cfg.Value.countInPool * scale;
                    Create(count, cfg.Value.entityId, cfg.Value.prefab, cfg.Value.parent);
                }
                catch (Exception ex)
                {
                    Debug.LogError("[POOL EXCEPTIO] " + cfg.ToString() + "\n" + ex);
                    continue;
                }
            }
        }
    }
}
