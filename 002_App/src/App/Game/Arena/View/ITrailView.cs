/*
 * Write-only trail settings: size, a UnityEngine color and a play switch.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
    public interface ITrailView
    {
        float Size { set; }

        Color Color { set; }

        bool Play { set; }
    }
}
