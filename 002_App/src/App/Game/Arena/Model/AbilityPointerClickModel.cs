/*
 * Targets an ability at a tapped point on the arena rather than through its button. A pointer down
 * that the base class accepts as activating stores that pointer's id. A pointer up from the same
 * pointer activates the ability at that point, converted to arena coordinates. The stored pointer
 * is reset after every pointer up, whether or not it matched.
 */
namespace App.Game.Arena.Model
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    /// <summary>
    /// Модель активной способности: Point Click Base
    /// </summary>
    public class AbilityPointerClickModel : AbilityActiveModel
    {
        public AbilityPointerClickModel() { }

        /// <summary>
        /// Returning false marks this ability as one that is not fired by its own button.
        /// </summary>
        public override bool IsActivationButton { get { return false; } }

        /// <summary>
        /// Releasing the button does nothing here; the ability fires only from a pointer up on the
        /// arena.
        /// </summary>
        public override void ButtonPointerUp(PointerEventData eventData) { return; }

        public override void PointerDown(PointerEventData eventData)
        {
            if (base.IsInputAbilityPointerActivating(eventData)) { base.InputAbilityPointer.Id = eventData.pointerId; }
        }

        public override void PointerUp(PointerEventData eventData)
        {
            base.PointerUp(eventData);
            // Only the pointer that was captured on pointer down can fire the ability, so a second
            // finger lifting elsewhere does not fire it.
            if (base.InputAbilityPointer == eventData.pointerId) { this.Activate(eventData); }
            base.InputAbilityPointer.Reset();
        }

        public override void Activate(PointerEventData eventData)
        {
            // Resets the capture here as well, so a direct call to Activate also clears it.
            this.InputAbilityPointer.Reset();
            this.inputPositions.Clear();
            // The screen position of the event is converted to an arena field position and stored
            // as the only input position.
            this.inputPositions.Add((BW.Types.Vector3)ConvertToArenaFieldPosition(eventData.position));

            base.Activate(eventData);
        }
    }
}
