/*
 * Fires the Wave ability along a line the player drags across the arena. Pointer down starts the
 * line if the base class accepts the pointer, drag extends it, and pointer up stops it. When the
 * drawn progress is at least 0.1, the line's start and end become the two input positions and the
 * activation event fires. Line must be assigned before pointer events arrive.
 */
namespace App.Game.Arena.Model
{
    using App.Game.Arena.View;
    using BW.Types;
    using UnityEngine.EventSystems;

    /// <summary>
    /// Модель активной способности: Wave
    /// </summary>
    public sealed class AbilityWaveModel : AbilityActiveModel
    {
        public AbilityWaveModel() { }

        public FXLineView Line { get; set; }

        /// <summary>
        /// Returning false marks this ability as one that is not fired by its own button.
        /// </summary>
        public override bool IsActivationButton { get { return false; } }

        /// <summary>
        /// Releasing the button does nothing; the wave fires only when a drawn line is released.
        /// </summary>
        public override void ButtonPointerUp(PointerEventData eventData) { return; }

        public override void PointerDown(PointerEventData eventData)
        {
            if (base.IsInputAbilityPointerActivating(eventData))
            {
                base.InputAbilityPointer.Id = eventData.pointerId;
                this.Line.DrawStart(this.ConvertToArenaFieldPosition(eventData.position));
            }
        }

        public override void PointerDrag(PointerEventData eventData)
        {
            // Only the pointer that started the line can extend it.
            if (base.InputAbilityPointer == eventData.pointerId)
            {
                this.Line.Draw(this.ConvertToArenaFieldPosition(eventData.position));
            }
        }

        public override void PointerUp(PointerEventData eventData)
        {
            if (base.InputAbilityPointer == eventData.pointerId)
            {
                // The capture is released before the length check, so a line that is too short
                // still frees the pointer for a new attempt.
                base.InputAbilityPointer.Reset();
                this.Line.DrawStop();

                // Lines whose Progress is below 0.1 are dropped without firing; for example, 0.05
                // fires nothing and 0.1 fires.
                if (this.Line.Progress >= 0.1f)
                {
                    this.inputPositions.Clear();
                    this.inputPositions.Add((BW.Types.Vector3)this.Line.PositionStart);
                    this.inputPositions.Add((BW.Types.Vector3)this.Line.PositionEnd);

                    // Fires the event directly instead of calling Activate, because Activate is
                    // empty in this model.
                    this.FireEventActivate();
                }
            }
        }

        /// <summary>
        /// Empty, so the ordinary activation path never fires a wave.
        /// </summary>
        public override void Activate(PointerEventData eventData) { return; }
    }
}
