// Stand-in for the game server's wire (not the original protocol): the loopback framing shared with
// stubs/bw_connection_marshal ([u32 len][u8 kind][body], len = 1 + body size, little-endian; a frame
// string is [u32 len][UTF-8]) and the BW byte layout of values inside entity streams
// (notes/network.md 2.6: little-endian scalars, packedInt counts, string/Blob = packedInt length + bytes).
using System;
using System.IO;
using System.Text;

namespace GameServerStandIn
{
	public enum FrameKind : byte
	{
		// client -> server
		Login = 1, EntityMessage = 2, Move = 3, LogOff = 4,
		// server -> client, one per library callback
		Connection = 10, BasePlayer, CellPlayer, EntityCreate, EntityLeave, EntityControl,
		Properties, Property, Nested, Method, MoveWithError, NonVolatileMove, DetailedVolatile,
		SpaceProperty, NestedSpaceProperty, SpaceCreate, SpaceDestroy, StreamComplete,
		EntitiesReset, RestoreClient, EnableEntitiesRejected, Time
	}

	/// <summary>Writes values in the BW stream layout; also builds frames (Frame/Str32/ToFrame).</summary>
	public sealed class BwWriter
	{
		readonly MemoryStream ms = new MemoryStream();
		readonly BinaryWriter w;

		public BwWriter() { w = new BinaryWriter(ms); }

		public static BwWriter Frame(FrameKind kind) { var b = new BwWriter(); b.I32(0); b.U8((byte)kind); return b; }

		public BwWriter U8(byte v) { w.Write(v); return this; }
		public BwWriter Bool(bool v) { w.Write((byte)(v ? 1 : 0)); return this; }
		public BwWriter I16(short v) { w.Write(v); return this; }
		public BwWriter U16(ushort v) { w.Write(v); return this; }
		public BwWriter I32(int v) { w.Write(v); return this; }
		public BwWriter U32(uint v) { w.Write(v); return this; }
		public BwWriter I64(long v) { w.Write(v); return this; }
		public BwWriter F32(float v) { w.Write(v); return this; }
		public BwWriter F64(double v) { w.Write(v); return this; }
		public BwWriter Vec3(float x, float y, float z) { return F32(x).F32(y).F32(z); }
		public BwWriter Raw(byte[] b) { w.Write(b ?? Array.Empty<byte>()); return this; }

		public BwWriter Packed(int n)
		{
			if (n < 255) return U8((byte)n);
			U8(0xFF); U8((byte)n); U8((byte)(n >> 8)); return U8((byte)(n >> 16));
		}

		public BwWriter Blob(byte[] b) { Packed(b == null ? 0 : b.Length); return Raw(b); }
		public BwWriter Str(string s) { return Blob(Encoding.UTF8.GetBytes(s ?? "")); }

		/// <summary>Frame string: [u32 len][UTF-8].</summary>
		public BwWriter Str32(string s) { var b = Encoding.UTF8.GetBytes(s ?? ""); I32(b.Length); return Raw(b); }

		public byte[] ToArray() { w.Flush(); return ms.ToArray(); }

		/// <summary>Patches the frame length and returns the frame bytes.</summary>
		public byte[] ToFrame()
		{
			var a = ToArray();
			BitConverter.TryWriteBytes(new Span<byte>(a, 0, 4), a.Length - 4);
			return a;
		}
	}

	/// <summary>Reads values in the BW stream layout (and frame strings). Short input throws EndOfStreamException.</summary>
	public sealed class BwReader
	{
		readonly BinaryReader r;
		readonly MemoryStream ms;

		public BwReader(byte[] data, int offset = 0) { ms = new MemoryStream(data, offset, data.Length - offset); r = new BinaryReader(ms); }

		public int Remaining => (int)(ms.Length - ms.Position);
		public byte U8() => r.ReadByte();
		public short I16() => r.ReadInt16();
		public ushort U16() => r.ReadUInt16();
		public int I32() => r.ReadInt32();
		public uint U32() => r.ReadUInt32();
		public long I64() => r.ReadInt64();
		public float F32() => r.ReadSingle();

		public int Packed()
		{
			int n = U8();
			return n < 255 ? n : U8() | U8() << 8 | U8() << 16;
		}

		public byte[] Bytes(int n)
		{
			var b = r.ReadBytes(n);
			if (b.Length != n) throw new EndOfStreamException();
			return b;
		}

		public byte[] Blob() => Bytes(Packed());
		public string Str() => Encoding.UTF8.GetString(Blob());
		public string Str32() => Encoding.UTF8.GetString(Bytes(I32()));
		public byte[] Rest() => Bytes(Remaining);
	}
}
