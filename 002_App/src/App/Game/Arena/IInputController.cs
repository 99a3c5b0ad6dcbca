/*
 * Arena input contract: a movement direction and pointer, a settable active ability, setup from
 * the arena model and view, a per-frame tick, and client enter and leave notices.
 */
using App.Game.Arena.Model;
using BW.Types;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Vector2 = BW.Types.Vector2;
namespace App.Game.Arena
{
    public interface IInputController : IDisposable
    {
        /// <summary>
        /// BW.Types.Vector2 through the alias above, unlike the UnityEngine.Vector2 in IJoystick.
        /// </summary>
        Vector2                         Direction { get; }

        InputPointer                    MovementPointer { get; }

        IAbilityActiveModel             ActiveAbility { get; set; }

        void                            Configurate();

        void                            Init(ArenaModel model, ArenaView view);

        void                            FrameUpdate(float deltaTime);

        void                            ClientEnter();

        void                            ClientLeave();
    }
}
