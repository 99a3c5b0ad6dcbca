/*
 * Extends an ability model with player activation. It adds button and pointer handlers that take
 * EventSystems data, an interactable flag, and events for interactability, duration and cooldown
 * progress, and activation.
 */
using BW;
using BW.Types;
using System;
using UnityEngine.EventSystems;

namespace App.Game.Arena.Model
{
    public interface IAbilityActiveModel : IAbilityModel
    {
        event Action<bool>                  onInteractable;
        event Action<float>                 onDurationStart;
        event Action<float, float>          onDurationUpdate;
        event Action<float>                 onCooldownStart;
        event Action<float, float>          onCooldownUpdate;
        event Action                        onCooldownFinish;
        /// <summary>
        /// Vector3 here is BW.Types.Vector3: the file imports only UnityEngine.EventSystems, which
        /// does not bring UnityEngine's Vector3 into scope.
        /// </summary>
        event Action<byte, StreamList<Vector3>> onActivate;


        bool                                IsActivationButton { get; }
        bool                                IsInteractable { get; }

        /// <summary>
        /// Same InputPointer type as IInputController.MovementPointer, and settable, so the
        /// movement pointer can be assigned to the ability.
        /// </summary>
        InputPointer                        InputMovementPointer { get; set; }

        void                                ButtonPointerDown(PointerEventData eventData);

        void                                ButtonPointerUp(PointerEventData eventData);

        void                                PointerDrag(PointerEventData eventData);

        void                                PointerUp(PointerEventData eventData);

        void                                PointerDown(PointerEventData eventData);

        void                                Activate(PointerEventData eventData);
    }
}
