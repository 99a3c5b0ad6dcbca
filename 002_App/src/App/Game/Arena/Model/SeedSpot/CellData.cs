/*
 * Holds one seed-spot cell's last seed pack, its offsets and its seed views by id. Update compares
 * a new pack with the stored one.
 */
using System.Collections.Generic;
using App.Game.Arena.View;
using BW;

namespace App.Game.Arena.Model.SeedSpot
{
    class CellData
    {
        public long id;
        public float deltaX;
        public float deltaZ;
        public StreamList<int> seedPack;
        public Dictionary<int, ISeedView> seeds;

        public bool Update(StreamList<int> pack)
        {
            // A null pack counts as empty, so null compared with an empty pack reports no change.
            // Nothing is stored here, so the caller must assign seedPack itself.
            var count = seedPack?.Count ?? 0;
            var newCount = pack?.Count ?? 0;

            if (count != newCount)
            {
                return true;
            }

            for (int i = 0; i < newCount; ++i)
            {
                // Compares element by element, so [1,2] against [1,3] reports a change.
                if (seedPack[i] != pack[i])
                {
                    return true;
                }
            }

            return false;
        }
    }
}
