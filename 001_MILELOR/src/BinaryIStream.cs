/*
 * Byte layout of entity streams (shared with the C library bw_connection_marshal and the server
 * stand-in; network.md 2.6). All multi-byte values are little-endian.
 *   int8/uint8/bool: 1 byte (bool 0/1); int16/uint16: 2; int32/uint32/float32: 4; int64/uint64/double: 8.
 *   packedInt (lengths, counts, nested indices): n < 255 -> 1 byte n; else 0xFF then 3-byte n (n < 2^24).
 *   string: packedInt byte length + UTF-8 bytes.   Blob: packedInt length + raw bytes.
 *   Vector2/Vector3/Vector4: 2/3/4 float32 (x,y[,z[,w]]).   Direction3D: float32 roll, pitch, yaw.
 *   ARRAY/LIST (StreamList<T>, StringList): packedInt count + elements (read by the runtime type of
 *   a new element, so lists nest).   FIXED_DICT (IEntityProperty): fields in declaration order.
 *   ValueOrNull<T>: uint8 presence flag, then the value when 1.
 *   Nested property change: [u8 depth][depth x packedInt index], then for Set/Single the new value
 *   of the addressed element (depth 1 = a whole top-level property), for Slice (the path addresses
 *   a list) [packed start][packed end][packed count][count x element] replacing elements [start,end).
 *   Property list (entityCreate, entityProperties): [u8 count] then count x [u8 propertyIndex][value];
 *   an empty stream means no properties.
 *   Base/cell player streams: exactly what initBasePlayerFromStream/initCellPlayerFromStream read.
 *   Method arguments (both ways): the arguments in declaration order, no header.
 * Native callbacks pass a stream as a pointer to struct bw_stream { const uint8_t* data; int32_t size; },
 * valid only during the callback (FromNative copies it).
 */
using System;
using System.Runtime.InteropServices;
using BW.Types;

namespace BW
{
    public class BinaryIStream
    {
        private readonly byte[] data_;
        private int pos_;
        private readonly int end_;

        public BinaryIStream(byte[] data) : this(data, 0, data == null ? 0 : data.Length) { }

        public BinaryIStream(byte[] data, int offset, int length)
        {
            data_ = data ?? new byte[0];
            pos_ = offset;
            end_ = offset + length;
        }

        public static BinaryIStream FromNative(IntPtr pstream)
        {
            if (pstream == IntPtr.Zero)
                return new BinaryIStream(new byte[0]);
            IntPtr data = Marshal.ReadIntPtr(pstream);
            int size = Marshal.ReadInt32(pstream, IntPtr.Size);
            byte[] bytes = new byte[size > 0 && data != IntPtr.Zero ? size : 0];
            if (bytes.Length > 0)
                Marshal.Copy(data, bytes, 0, bytes.Length);
            return new BinaryIStream(bytes);
        }

        public bool error { get; private set; }

        public int remainingLength { get { return end_ - pos_; } }

        internal void fail() { error = true; }

        /// <summary>
        /// Returns the next n bytes' offset in data_, or -1 (and sets error) when fewer remain.
        /// </summary>
        private int retrieve(int n)
        {
            if (n < 0 || error || end_ - pos_ < n) { error = true; return -1; }
            int at = pos_;
            pos_ += n;
            return at;
        }

        public byte[] readBytes(int n)
        {
            int at = retrieve(n);
            byte[] r = new byte[at < 0 ? 0 : n];
            if (at >= 0) Buffer.BlockCopy(data_, at, r, 0, n);
            return r;
        }

        public byte[] readRemaining() { return readBytes(remainingLength); }

        public int readPackedInt()
        {
            byte b = 0;
            read(ref b);
            if (b != 0xFF) return b;
            int at = retrieve(3);
            return at < 0 ? 0 : data_[at] | (data_[at + 1] << 8) | (data_[at + 2] << 16);
        }

        private ulong readLE(int n)
        {
            int at = retrieve(n);
            ulong v = 0;
            for (int i = n - 1; at >= 0 && i >= 0; --i) v = (v << 8) | data_[at + i];
            return v;
        }

        public bool read(ref byte v) { ulong r = readLE(1); if (!error) v = (byte)r; return !error; }
        public bool read(ref sbyte v) { ulong r = readLE(1); if (!error) v = (sbyte)r; return !error; }
        public bool read(ref bool v) { ulong r = readLE(1); if (!error) v = r != 0; return !error; }
        public bool read(ref short v) { ulong r = readLE(2); if (!error) v = (short)r; return !error; }
        public bool read(ref ushort v) { ulong r = readLE(2); if (!error) v = (ushort)r; return !error; }
        public bool read(ref int v) { ulong r = readLE(4); if (!error) v = (int)r; return !error; }
        public bool read(ref uint v) { ulong r = readLE(4); if (!error) v = (uint)r; return !error; }
        public bool read(ref long v) { ulong r = readLE(8); if (!error) v = (long)r; return !error; }
        public bool read(ref ulong v) { ulong r = readLE(8); if (!error) v = r; return !error; }
        public bool read(ref float v) { ulong r = readLE(4); if (!error) v = BitConverter.Int32BitsToSingle((int)r); return !error; }
        public bool read(ref double v) { ulong r = readLE(8); if (!error) v = BitConverter.Int64BitsToDouble((long)r); return !error; }

        public bool read(ref string v)
        {
            byte[] b = readBytes(readPackedInt());
            if (!error) v = System.Text.Encoding.UTF8.GetString(b);
            return !error;
        }

        public bool read(ref Blob v)
        {
            byte[] b = readBytes(readPackedInt());
            if (!error) v = new Blob(b);
            return !error;
        }

        public bool read(ref Vector2 v) { read(ref v.x); return read(ref v.y); }
        public bool read(ref Vector3 v) { read(ref v.x); read(ref v.y); return read(ref v.z); }
        public bool read(ref Vector4 v) { read(ref v.x); read(ref v.y); read(ref v.z); return read(ref v.w); }
        public bool read(ref Direction3D v) { read(ref v.roll); read(ref v.pitch); return read(ref v.yaw); }

        public bool read(IStreamable v)
        {
            if (!error && !v.initFromStream(this)) error = true;
            return !error;
        }

        public bool readBool() { bool v = false; read(ref v); return v; }

        /// <summary>
        /// Reads a value of obj's runtime type and stores it (boxed) back into obj.
        /// </summary>
        public bool readObject(ref object obj)
        {
            switch (obj)
            {
                case byte _: { byte v = 0; read(ref v); obj = v; break; }
                case sbyte _: { sbyte v = 0; read(ref v); obj = v; break; }
                case bool _: { bool v = false; read(ref v); obj = v; break; }
                case short _: { short v = 0; read(ref v); obj = v; break; }
                case ushort _: { ushort v = 0; read(ref v); obj = v; break; }
                case int _: { int v = 0; read(ref v); obj = v; break; }
                case uint _: { uint v = 0; read(ref v); obj = v; break; }
                case long _: { long v = 0; read(ref v); obj = v; break; }
                case ulong _: { ulong v = 0; read(ref v); obj = v; break; }
                case float _: { float v = 0; read(ref v); obj = v; break; }
                case double _: { double v = 0; read(ref v); obj = v; break; }
                case string _: { string v = null; read(ref v); obj = v; break; }
                case Blob _: { Blob v = null; read(ref v); obj = v; break; }
                case Vector2 _: { Vector2 v = default(Vector2); read(ref v); obj = v; break; }
                case Vector3 _: { Vector3 v = default(Vector3); read(ref v); obj = v; break; }
                case Vector4 _: { Vector4 v = default(Vector4); read(ref v); obj = v; break; }
                case Direction3D _: { Direction3D v = default(Direction3D); read(ref v); obj = v; break; }
                case IStreamable s: read(s); break;
                case IEntityProperty p: if (!error && !p.initFromStream(this)) error = true; break;
                default:
                    Log.ERROR_MSG("BinaryIStream.readObject: unsupported type " + (obj == null ? "null" : obj.GetType().Name));
                    error = true;
                    break;
            }
            return !error;
        }
    }
}
