/*
 * Arena entity model contract that links a BW Entity to its IEntityView. It covers typed
 * preparation from an entity, later entity updates, view binding, arena enter and remove,
 * per-frame updates and a client-leave notice.
 */
using App.Game.Arena.View;
using BW;
using System;
using UnityEngine;

namespace App.Game.Arena.Model
{
    /// <summary>
    /// Equality is declared between IEntityModel instances, and ID comes from IHasID with a public
    /// setter.
    /// </summary>
    public interface IEntityModel : IHasID, IEquatable<IEntityModel>
    {
        string                     Type { get; }

        int?                       TypeID { get; }

        bool                       HasView { get; }

        bool                       IsStatic { get; }

        bool                       OwnerPlayer { get; }

        Entity                     entity { get; }

        App.Game.Model.EntityStateModel State { get; set; }

        IEntityView                View { get; }

        void                       Prepare<T>(T entity) where T : Entity;

        void                       EntityUpdate(Entity enity);

        void                       Init(IEntityView view);

        void                       ArenaEnter();

        void                       FrameUpdate(float serverTime, float clientTime, float deltaTime);

        void                       ArenaRemove();

        void                       ClientArenaLeave();
    }
}
