// Working replacement for the CRC32 library's TraditionalCRC (not that library): the standard
// CRC-32 (IEEE 802.3, as in zip and PNG) of a byte array, computed by the System.IO.Hashing
// package, returned as a signed int.
namespace CRC32
{
	public static class TraditionalCRC
	{
		public static int Compute(byte[] bytes)
		{
			return unchecked((int)System.IO.Hashing.Crc32.HashToUInt32(bytes));
		}
	}
}
