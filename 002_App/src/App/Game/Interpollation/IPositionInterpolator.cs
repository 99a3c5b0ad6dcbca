/*
 * Position interpolator contract over BW.Types.Vector3: it is initialized at the entity position,
 * fed server positions and stepped by deltaTime.
 */
using BW.Types;

namespace App.Game.Interpollation
{
    public interface IPositionInterpolator
    {
        Vector3  PositionCurrent { get; }
        Vector3  Direction { get; }

        void Init(Vector3 positionEntity);
        void UpdateServerPosition(Vector3 serverPosition);
        void Update(float deltaTime);
    }
}
