/*
 * Converts vectors and rotations between Unity types and the BW.Types structs by copying
 * components one for one; only the rotation conversions change values, turning BW radians into
 * Unity Euler degrees and back.
 */
using UnityEngine;

public static class AppExtensions
{
    public static Vector2 ToUnity(this BW.Types.Vector2 vec)
    {
        return new Vector2(vec.x, vec.y);
    }

    public static Vector3 ToUnity(this BW.Types.Vector3 vec)
    {
        return new Vector3(vec.x, vec.y, vec.z);
    }

    public static Vector3 ToUnityPosition(this BW.Types.Vector3 vec)
    {
        return new Vector3(vec.x, vec.y, vec.z);
    }

    public static Quaternion ToUnityRotation(this BW.Types.Direction3D dir)
    {
        // Pitch, yaw and roll map to the x, y and z Euler axes, so a yaw of π/2 radians becomes a
        // 90° turn about y.
        var euler = new Vector3(dir.pitch, dir.yaw, dir.roll);
        return Quaternion.Euler(euler * Mathf.Rad2Deg);
    }

    public static Vector4 ToUnity(this BW.Types.Vector4 vec)
    {
        return new Vector4(vec.x, vec.y, vec.z, vec.w);
    }

    public static BW.Types.Vector2 ToBW(this Vector2 vec)
    {
        BW.Types.Vector2 v;
        v.x = vec.x;
        v.y = vec.y;
        return v;
    }

    public static BW.Types.Vector3 ToBW(this Vector3 vec)
    {
        BW.Types.Vector3 v;
        v.x = vec.x;
        v.y = vec.y;
        v.z = vec.z;
        return v;
    }

    public static BW.Types.Vector3 ToBWPosition(this Vector3 vec)
    {
        BW.Types.Vector3 v;
        v.x = vec.x;
        v.y = vec.y;
        v.z = vec.z;
        return v;
    }

    public static BW.Types.Vector4 ToBW(this Vector4 vec)
    {
        BW.Types.Vector4 v;
        v.x = vec.x;
        v.y = vec.y;
        v.z = vec.z;
        v.w = vec.w;
        return v;
    }

    public static BW.Types.Direction3D ToBWDirection(this Vector3 vec)
    {
        // Euler degrees become radians and are passed in z, x, y order, so a Vector3 of (0, 90, 0)
        // passes 0, 0 and π/2.
        return new BW.Types.Direction3D(vec.z * Mathf.Deg2Rad, vec.x * Mathf.Deg2Rad, vec.y * Mathf.Deg2Rad);
    }
}
