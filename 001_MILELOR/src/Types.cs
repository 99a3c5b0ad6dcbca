using System;

namespace BW.Types
{
    /// <summary>
    /// Wire Vector2: two float32, x then y (world x, z on the arena plane).
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero { get { return new Vector2(0f, 0f); } }
    }

    /// <summary>
    /// Wire and native Vector3: three float32 x, y, z (the layout native ref Vector3 passes).
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

        public float length() { return (float)Math.Sqrt(x * x + y * y + z * z); }

        public static void sub(ref Vector3 a, ref Vector3 b, ref Vector3 result)
        {
            result.x = a.x - b.x; result.y = a.y - b.y; result.z = a.z - b.z;
        }

        public static void normalise(ref Vector3 v)
        {
            float len = v.length();
            if (len > 0f) { v.x /= len; v.y /= len; v.z /= len; }
        }

        /// <summary>
        /// position2 packing (network.md 2.6.3): low 16 bits x, high 16 bits z, each a signed int16
        /// in 1/100 units; y is 0.
        /// </summary>
        public static implicit operator Vector3(uint position2)
        {
            return new Vector3((short)(position2 & 0xFFFF) / 100f, 0f, (short)(position2 >> 16) / 100f);
        }

        public static implicit operator UnityEngine.Vector3(Vector3 v) { return new UnityEngine.Vector3(v.x, v.y, v.z); }

        public static implicit operator Vector3(UnityEngine.Vector3 v) { return new Vector3(v.x, v.y, v.z); }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    /// <summary>
    /// Angles in radians, laid out roll, pitch, yaw (the native float[3] order).
    /// </summary>
    public struct Direction3D
    {
        public float roll;
        public float pitch;
        public float yaw;

        public Direction3D(float roll, float pitch, float yaw) { this.roll = roll; this.pitch = pitch; this.yaw = yaw; }

        /// <summary>
        /// Same pairing as AppExtensions.ToUnityRotation: Euler(pitch, yaw, roll) in degrees.
        /// </summary>
        public static explicit operator UnityEngine.Quaternion(Direction3D d)
        {
            const float toDeg = (float)(180.0 / Math.PI);
            return UnityEngine.Quaternion.Euler(d.pitch * toDeg, d.yaw * toDeg, d.roll * toDeg);
        }
    }

    /// <summary>
    /// BLOB value: raw bytes (a string argument is stored as UTF-8).
    /// </summary>
    public class Blob
    {
        public byte[] buffer;

        public Blob() { buffer = new byte[0]; }

        public Blob(byte[] bytes) { buffer = bytes ?? new byte[0]; }

        public Blob(string text) { buffer = System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty); }

        public static Blob Zero { get { return new Blob(); } }
    }
}
