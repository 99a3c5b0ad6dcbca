/*
 * Satisfies IFactoryView and IDisposable without building or tracking any views. Every create
 * method returns null, HasView always reports false, and Init, Dispose and RemoveView do nothing,
 * so callers must handle null results. Container is never assigned here and stays null, and
 * FrameUpdater is only stored.
 */
using System;
using App.Game.Arena.Model;
using App.Game.Arena.View;
using BW.Types;
using UnityEngine;
using Vector2 = BW.Types.Vector2;
using Vector3 = BW.Types.Vector3;

namespace App.Game.Arena
{
    public class FactoryViewDefault : IFactoryView, IDisposable
    {
        public FactoryViewDefault()
        {
        }

        public Transform Container { get; private set; }
        public IFrameUpdater FrameUpdater { get; set; }

        public void Init()
        {
        }

        public void Dispose()
        {
        }

        public void RemoveView(IEntityView view)
        {
        }

        /// <summary>
        /// Returns false for any id, including null or empty, because no views are registered.
        /// </summary>
        public bool HasView(string entityId)
        {
            return false;
        }

        public IAbilityModel CreateAbilityModel(string abilityId, bool active)
        {
            return null;
        }

        public IEntityView CreateLocalView(string entityId, Transform parent, bool active = true, string name = "",
                                           params object[] init)
        {
            return null;
        }

        public IBlobExtraView CreateBlobExtraView(uint id)
        {
            return null;
        }

        /// <summary>
        /// The three CreateView overloads differ only in position type and an optional type name
        /// with nullable id. Each one ignores its arguments and returns null.
        /// </summary>
        public IEntityView CreateView(string entityId, Vector2 position, string name = "", bool active = true,
                                      Transform parent = null,
                                      params object[] init)
        {
            return null;
        }

        public IEntityView CreateView(string type, int? id, Vector3 position, string name = "", bool active = true,
                                      Transform parent = null,
                                      params object[] init)
        {
            return null;
        }

        public IEntityView CreateView(string entityId, Vector3 position, string name = "", bool active = true,
                                      Transform parent = null,
                                      params object[] init)
        {
            return null;
        }
    }


}
