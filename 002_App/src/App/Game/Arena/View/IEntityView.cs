/*
 * Lifecycle states and the shared contract for arena entity views: identity, activity and
 * visibility, radius and position, an animation, a Transform, a component cache, and a state with
 * reset, prepare and validate steps.
 */
using App.Game.Arena.Animation;
using UnityEngine;

namespace App.Game.Arena.View
{
    public enum EntityViewState
    {
        /// <summary>
        /// First member, so default(EntityViewState) and an unassigned field both read as
        /// Undefined.
        /// </summary>
        Undefined,
        Create,
        Reset,
        Sleep,
        Init,
        Active,
        Remove,
        RemoveDelayed,
        ToPool,
    }
}

namespace App.Game.Arena.View
{
    public interface IEntityView : IHasID
    {
        string             TypeID { get; set; }

        bool               Active { get; set; }

        bool               IsFrameUpdate { get; }

        /// <summary>
        /// Nullable, which leaves a third value besides visible and hidden.
        /// </summary>
        bool?              IsVisible { get; }

        float              Radius { get; set; }

        Vector3            Position { get; set; }

        IAnimation         Animation { get; }

        Transform          Transform { get; }

        ComponentCacher    Components { get; set; }

        EntityViewState    State { get; set; }

        void               StateReset();

        void               StatePrepare();

        bool               StateValidate();

        void               Init(params object[] param);

        void               FrameUpdate(float serverTime, float clientTime, float deltaTime);

        void               ArenaEnter();

        void               ArenaRemove();
    }
}
