/*
 * Moves an orthographic camera smoothly toward a target position and size, and reports what it
 * shows. Callers set PositionTarget and SizeTarget, and FrameUpdate eases toward them while
 * recording how far the camera moved. ViewRect measures the visible area on the ground (x-z)
 * plane.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
    public class ArenaCamera : MonoBehaviour
    {
        [SerializeField]
        private Transform transForm;

        [SerializeField]
        private Camera cam;

        private Vector3 velocity = Vector3.zero;

        private Vector3 positionPrevious = Vector3.zero;
        private Vector3 positionDelta;

        private float velocitySize;

        private Vector2 viewSize = Vector2.zero;
        private Rect viewRect = new Rect(-10000, -10000, 0, 0);

        public float SizeTarget { get; set; }

        public Camera Main
        {
            get { return cam; }
        }

        public Transform TransForm
        {
            get { return transForm; }
        }

        public Vector2 ViewSize
        {
            get { return viewSize; }
        }

        public Vector3 Position
        {
            get { return transForm.position; }
        }

        public Vector3 PositionDelta
        {
            get { return positionDelta; }
        }

        public Vector3 PositionTarget { get; set; }

        /// <summary>
        /// Projects three viewport corners into world space and measures the edge lengths in x and
        /// z, ignoring height. Example: left-bottom (0,0,0), right-bottom (16,0,0) and left-top
        /// (0,0,9) give a 16 by 9 rect at x 0, y 9. This getter also refreshes viewSize, so
        /// ViewSize is only current after it runs.
        /// </summary>
        public Rect ViewRect
        {
            get
            {
                Vector3 leftBottom = Main.ViewportToWorldPoint(Vector2.zero);
                Vector3 leftUp = Main.ViewportToWorldPoint(new Vector3(0f, 1f));
                Vector3 rightBottom = Main.ViewportToWorldPoint(new Vector3(1f, 0f));

                viewSize.x = Mathf.Sqrt((leftBottom.x - rightBottom.x) * (leftBottom.x - rightBottom.x) + (leftBottom.z - rightBottom.z) * (leftBottom.z - rightBottom.z));
                viewSize.y = Mathf.Sqrt((leftBottom.x - leftUp.x) * (leftBottom.x - leftUp.x) + (leftBottom.z - leftUp.z) * (leftBottom.z - leftUp.z));

                viewRect.x = leftUp.x;
                viewRect.y = leftUp.z;
                viewRect.width = viewSize.x;
                viewRect.height = viewSize.y;

                return viewRect;
            }
        }

        public void Init(float size, BW.Types.Vector3 position)
        {
            // A size of zero or less leaves the camera unchanged.
            if (size <= 0)
            {
                return;
            }

            SizeTarget = cam.orthographicSize = size;
            // Target, previous and actual position are set together, so the camera does not glide
            // from its old place. The next frame's delta is measured from here.
            transForm.position = PositionTarget = positionPrevious = position;
        }

        public void FrameUpdate(float deltaTime)
        {


            // SmoothDamp approaches the target over roughly 0.3 seconds and carries velocity
            // across frames.
            Vector3 position = Vector3.SmoothDamp(transForm.position, PositionTarget, ref velocity, 0.3f);

            // Movement during this frame, read through PositionDelta.
            positionDelta.x = position.x - positionPrevious.x;
            positionDelta.y = position.y - positionPrevious.y;
            positionDelta.z = position.z - positionPrevious.z;

            transForm.position = position;
            positionPrevious = position;

            // Zoom eases toward SizeTarget more slowly, over roughly 0.5 seconds, keeping its own
            // velocity.
            cam.orthographicSize = Mathf.SmoothDamp(cam.orthographicSize, SizeTarget, ref velocitySize, 0.5f);

        }
    }

}
