using UnityEngine;

/// <summary>
/// Colours log text with rich-text tags, e.g. "a".ToStylize(Color.red) gives
/// "&lt;color=#FF0000&gt;a&lt;/color&gt;".
/// </summary>
public static class StringStyleEx
{
    public static string ToStylize(this string text, Color color)
    {
        return string.Format("<color=#{0:X2}{1:X2}{2:X2}>{3}</color>",
            Mathf.RoundToInt(Mathf.Clamp01(color.r) * 255), Mathf.RoundToInt(Mathf.Clamp01(color.g) * 255),
            Mathf.RoundToInt(Mathf.Clamp01(color.b) * 255), text);
    }
}
