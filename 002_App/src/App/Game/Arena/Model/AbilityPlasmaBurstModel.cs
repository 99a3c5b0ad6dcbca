/*
 * Fires PlasmaBurst along the current input direction. On activation the 2D input (x, y) becomes
 * the only input position (x, 0, y) on the arena's XZ plane; for example, (0.6, 0.8) becomes (0.6,
 * 0, 0.8). The base activation then runs with that position.
 */
namespace App.Game.Arena.Model
{
    using BW.Types;
    using System;
    using UnityEngine.EventSystems;

    /// <summary>
    /// Модель активной способности: PlasmaBurst
    /// </summary>
    public sealed class AbilityPlasmaBurstModel : AbilityActiveModel
    {
        public AbilityPlasmaBurstModel() { }

        public Func<Vector2> InputDirection { get; set; }

        public override void Activate(PointerEventData eventData)
        {
            BW.Types.Vector2 direction = this.InputDirection();
            // Clearing first leaves exactly one input position, so nothing from an earlier
            // activation is sent along with it.
            this.inputPositions.Clear();
            this.inputPositions.Add(new BW.Types.Vector3(direction.x, 0, direction.y));

            base.Activate(eventData);
        }
    }
}
