/*
 * Smooths an entity's horizontal position toward the latest server position. Init snaps everything
 * to one point with progress already complete. UpdateServerPosition restarts the blend from the
 * current position whenever x or z of the server position changes. Update advances progress by 5
 * per second, so each move takes 0.2 s. Update only writes x and z, so the current y keeps the
 * value set by Init.
 */
using UnityEngine;
using BW;
using BW.Types;
using Vector3 = BW.Types.Vector3;

namespace App.Game.Interpollation
{
    public class InterpolatorV1: IPositionInterpolator
    {
        const float RATE_SPEED_UP = 5f;

        private float progress;

        private Vector3 direction;
        private Vector3 position;
        private Vector3 start;
        private Vector3 target;

        public Vector3 PositionTarget { get { return target; } }
        public Vector3 PositionStart { get { return start; } }
        public Vector3 PositionCurrent { get { return position; } }
        public Vector3 Direction { get { return direction; } }

        public void Init(Vector3 positionEntity)
        {
            start = target = position = positionEntity;
            progress = 1f;
        }

        public void UpdateServerPosition(Vector3 serverPosition)
        {
            // Only x and z are compared, so a change in y alone does not restart interpolation.
            if (!Mathf.Approximately(serverPosition.x, target.x) || !Mathf.Approximately(serverPosition.z, target.z))
            {
                target = serverPosition;

                // Starting from the current position instead of the old target avoids a jump when
                // a new target arrives mid-blend.
                start = position;

                Vector3.sub(ref target, ref start, ref direction);
                Vector3.normalise(ref direction);

                progress = 0f;
            }
        }

        public void Update(float deltaTime)
        {
            // At deltaTime 0.016, progress gains 0.08 per frame and reaches 1 after about 13
            // frames; the clamp keeps it from overshooting.
            progress += deltaTime * RATE_SPEED_UP;

            progress = Mathf.Clamp01(progress);

            position.x = start.x + (target.x - start.x) * progress;
            position.z = start.z + (target.z - start.z) * progress;
        }

    }
}
