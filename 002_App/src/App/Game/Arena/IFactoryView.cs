/*
 * Creates and removes entity views, blob extra views and ability models under a shared Transform
 * container. The creation overloads take an id or type plus a BW.Types position, and trailing
 * params object[] arrays carry view-specific initialisation data.
 */
using App.Game.Arena.Model;
using App.Game.Arena.View;
using BW.Types;
using System;
using UnityEngine;
using Vector2 = BW.Types.Vector2;
using Vector3 = BW.Types.Vector3;

namespace App.Game.Arena
{
    public interface IFactoryView : IDisposable
    {
        Transform                     Container { get; }

        IFrameUpdater                 FrameUpdater { set; }
        
        void                          Init();

        void                          RemoveView(IEntityView view);
        
        bool                          HasView(string entityId);

        IAbilityModel                 CreateAbilityModel(string abilityId, bool active);

        /// <summary>
        /// Parameter order differs from CreateView: parent comes second and is required, and it
        /// comes before active and name.
        /// </summary>
        IEntityView                   CreateLocalView(string entityId, Transform parent,
                                                      bool active = true, string name = "",
                                                      params object[] init);

        IBlobExtraView                CreateBlobExtraView(uint id);
        
        /// <summary>
        /// Optional arguments fill by position before init, so CreateView(id, pos, "n", true, null,
        /// a, b) gives init {a, b}, while CreateView(id, pos, s) binds a string s to name.
        /// </summary>
        IEntityView                   CreateView(string entityId, Vector2 position, string name = "",
                                                 bool active = true, Transform parent = null,
                                                 params object[] init);

        IEntityView                   CreateView(string type, int? id, Vector3 position, string name = "",
                                                 bool active = true, Transform parent = null,
                                                 params object[] init);

        IEntityView                   CreateView(string entityId, Vector3 position, string name = "",
                                                bool active = true, Transform parent = null,
                                                params object[] init);


    }
}
