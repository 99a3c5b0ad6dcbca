using System;
using System.IO;
using BW.Types;

namespace BW
{
    /// <summary>
    /// Writes values in the layout described at the top of BinaryIStream.cs.
    /// </summary>
    public class BinaryOStream
    {
        private readonly MemoryStream data_ = new MemoryStream();

        public bool error { get; private set; }

        public int size { get { return (int)data_.Length; } }

        public byte[] ToArray() { return data_.ToArray(); }

        private void writeLE(ulong v, int n)
        {
            for (int i = 0; i < n; ++i, v >>= 8) data_.WriteByte((byte)v);
        }

        public void writeBytes(byte[] b) { data_.Write(b, 0, b.Length); }

        public void writePackedInt(int n)
        {
            if (n < 0 || n >= 1 << 24) { error = true; return; }
            if (n < 255) { data_.WriteByte((byte)n); return; }
            data_.WriteByte(0xFF);
            writeLE((ulong)n, 3);
        }

        public void write(byte v) { writeLE(v, 1); }
        public void write(sbyte v) { writeLE((ulong)v, 1); }
        public void writeBool(bool v) { writeLE(v ? 1UL : 0UL, 1); }
        public void write(short v) { writeLE((ulong)v, 2); }
        public void write(ushort v) { writeLE(v, 2); }
        public void write(int v) { writeLE((ulong)v, 4); }
        public void write(uint v) { writeLE(v, 4); }
        public void write(long v) { writeLE((ulong)v, 8); }
        public void write(ulong v) { writeLE(v, 8); }
        public void write(float v) { writeLE((uint)BitConverter.SingleToInt32Bits(v), 4); }
        public void write(double v) { writeLE((ulong)BitConverter.DoubleToInt64Bits(v), 8); }

        public void write(string v)
        {
            byte[] b = System.Text.Encoding.UTF8.GetBytes(v ?? string.Empty);
            writePackedInt(b.Length);
            writeBytes(b);
        }

        public void write(Blob v)
        {
            byte[] b = v == null || v.buffer == null ? new byte[0] : v.buffer;
            writePackedInt(b.Length);
            writeBytes(b);
        }

        public void write(Vector2 v) { write(v.x); write(v.y); }
        public void write(Vector3 v) { write(v.x); write(v.y); write(v.z); }
        public void write(Vector4 v) { write(v.x); write(v.y); write(v.z); write(v.w); }
        public void write(Direction3D v) { write(v.roll); write(v.pitch); write(v.yaw); }

        public void write(IStreamable v)
        {
            if (!error && !v.addToStream(this)) error = true;
        }

        /// <summary>
        /// Writes obj by its runtime type; false for a type the layout does not know.
        /// </summary>
        public bool writeObject(object obj)
        {
            switch (obj)
            {
                case byte v: write(v); break;
                case sbyte v: write(v); break;
                case bool v: writeBool(v); break;
                case short v: write(v); break;
                case ushort v: write(v); break;
                case int v: write(v); break;
                case uint v: write(v); break;
                case long v: write(v); break;
                case ulong v: write(v); break;
                case float v: write(v); break;
                case double v: write(v); break;
                case string v: write(v); break;
                case Blob v: write(v); break;
                case Vector2 v: write(v); break;
                case Vector3 v: write(v); break;
                case Vector4 v: write(v); break;
                case Direction3D v: write(v); break;
                case IStreamable v: write(v); break;
                case IEntityProperty v: if (!error && !v.addToStream(this)) error = true; break;
                default: error = true; break;
            }
            return !error;
        }
    }
}
