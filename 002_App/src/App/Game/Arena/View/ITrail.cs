/*
 * Contract for a trail effect: write-only size, colour, gradient, length and play flag, plus init,
 * clear and reset calls.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
    public interface ITrail
    {
        float Size { set; }
        Color Color { set; }
        Gradient Gradient { set; }
        void Clear();
        float Length { set; }
        void Init();
        bool Play { set; }
        void StateReset();
    }
}
