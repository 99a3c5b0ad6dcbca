/*
 * On-screen joystick contract with a normalized position and an on/off flag. It has separate
 * handlers for the joystick itself and for an input area, and each handler takes Unity
 * EventSystems pointer data.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace App.Game.Arena
{
    public interface IJoystick
    {
        /// <summary>
        /// UnityEngine.Vector2, because this file imports no alias to BW.Types.
        /// </summary>
        Vector2         PositionNormalized { get; }

        bool            Active { get; set; }

        void            OnJoystickPointerDown(PointerEventData eventData);
            
        void            OnJoystickDrag(PointerEventData eventData);

        void            OnJoystickPointerUp(PointerEventData eventData);

        void            OnInputAreaPointerDown(PointerEventData eventData);

        void            OnInputAreaBeginDrag(PointerEventData eventData);

        void            OnInputAreaDrag(PointerEventData eventData);

        void            OnInputAreaPointerUp(PointerEventData eventData);
    }
}
