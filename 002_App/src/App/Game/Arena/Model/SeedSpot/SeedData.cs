/*
 * Unpacks seed values. A 64-bit value carries the seed spot id in its high 32 bits and a
 * descriptor in its low 32 bits. The descriptor holds i in bits 28–30, j in bits 25–27, type in
 * bits 20–24, offsetX in bits 10–19 and offsetZ in bits 0–9.
 */
namespace App.Game.Arena.Model.SeedSpot
{
    public struct SeedData
    {
        public int seedSpotId;
        public int descriptor;
        public long cell;

        public int type;
        public int offsetX;
        public int offsetZ;
        public int i;
        public int j;

        public SeedData(long data)
        {
            seedSpotId = (int) (data >> 32);
            descriptor = (int) (data & 0xFFFFFFFF);
            // For example, descriptor 0x10500C03 gives i=1, j=0, type=5, offsetX=3 and offsetZ=3.
            // Bit 31 is not read.
            i = ((descriptor >> 28) & 7);
            j = ((descriptor >> 25) & 7);
            type = ((descriptor >> 20) & 31);
            offsetX = ((descriptor >> 10) & 1023);
            offsetZ = ((descriptor) & 1023);
            cell = MathEx.CreateInt64(i, j);
        }

        public SeedData(int descriptor)
        {
            // A bare descriptor carries no spot id, so it is set to 0.
            seedSpotId = 0;
            this.descriptor = descriptor;
            i = ((descriptor >> 28) & 7);
            j = ((descriptor >> 25) & 7);
            type = ((descriptor >> 20) & 31);
            offsetX = ((descriptor >> 10) & 1023);
            offsetZ = ((descriptor) & 1023);
            cell = MathEx.CreateInt64(i, j);
        }

        public override string ToString()
        {
            return "seedSpotId" + seedSpotId + "type" + type;
        }
    }
}
