/*
 * Works out where the camera looks and how wide it is from the tracked blobs. Each frame follows
 * the order TrackStart, then Track for each blob, then TrackStop. TrackStart resets the bounds,
 * Track grows the XZ bounding box and adds each blob's squared size, and TrackStop places the
 * camera at the box centre at a fixed height. It sets Size = clamp(8 + sqrt(sum) × 0.9, 7, 30);
 * for example, one blob of size 2 gives sqrt(4) = 2 and a Size of 9.8. Size reaches 30 once
 * sqrt(sum) is about 24.4.
 */
namespace App.Game.Arena.Model
{
    using BW.Types;
    using UnityEngine;

    /// <summary>
    /// Модель высчитывает текущие координаты камеры и текущий размер
    /// </summary>
    public class CameraViewPortModel
    {
        private const float SIZE_MIN = 7f;
        private const float SIZE_MAX = 30f;
        private const float SIZE_ACCELERATOR_KEF = 0.9f;
        private const float SIZE_START = 8.0F;
        /// <summary>
        /// Fixed camera height written to Position.y on every TrackStop that has a target.
        /// </summary>
        private const float HEIGHT = 25f;
        private float minX;
        private float maxX;
        private float minZ;
        private float maxZ;
        private float sizeAll;
        private BW.Types.Vector3 position;

        public CameraViewPortModel() { }

        public BW.Types.Vector3 Position { get; private set; }

        public float Size { get; private set; }

        /// <summary>
        /// False after a pass with no tracked size; Position and Size then keep their values from
        /// the last pass that had a target.
        /// </summary>
        public bool IsTarget { get; private set; }

        /// <summary>
        /// The bounds start inverted at float extremes, so the first Track call sets both minimum
        /// and maximum.
        /// </summary>
        public void TrackStart()
        {
            this.minX = float.MaxValue;
            this.maxX = float.MinValue;
            this.minZ = float.MaxValue;
            this.maxZ = float.MinValue;
            this.sizeAll = 0.0f;
        }

        /// <summary>
        /// Runs one complete pass for a single blob, so Position and Size are set before the first
        /// frame update.
        /// </summary>
        public void Init(float blobSize, BW.Types.Vector3 blobPosition)
        {
            this.TrackStart();
            this.Track(blobSize, blobPosition);
            this.TrackStop();
        }

        public void Track(float blobSize, BW.Types.Vector3 blobPosition)
        {
            // Squared sizes are summed, so the square root in TrackStop grows with the combined
            // area rather than with the number of blobs.
            this.sizeAll += blobSize * blobSize;

            if (blobPosition.x > this.maxX) { this.maxX = blobPosition.x; }
            if (blobPosition.x < this.minX) { this.minX = blobPosition.x; }
            if (blobPosition.z > this.maxZ) { this.maxZ = blobPosition.z; }
            if (blobPosition.z < this.minZ) { this.minZ = blobPosition.z; }
        }

        public void TrackStop()
        {
            this.IsTarget = this.sizeAll > 0.0f;
            if (!this.IsTarget) { return; }

            // The centre is the midpoint of the bounding box, not an average weighted by blob
            // size.
            this.position.x = this.minX + (this.maxX - this.minX) * .5f;
            this.position.y = HEIGHT;
            this.position.z = this.minZ + (this.maxZ - this.minZ) * 0.5f;

            this.Position = this.position;
            // Sizes are only added as squares, so sqrt(sum) is never negative and the formula
            // never gives less than 8.
            this.Size = Mathf.Clamp(SIZE_START + Mathf.Sqrt(this.sizeAll) * SIZE_ACCELERATOR_KEF, SIZE_MIN, SIZE_MAX);
        }
    }
}
