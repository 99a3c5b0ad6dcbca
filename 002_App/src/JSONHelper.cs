using System.Collections.Generic;
using System.Text;

/// <summary>
/// Writes flat string maps as JSON.
/// </summary>
public static class JSONHelper
{
    /// <summary>
    /// {"key":"value",...}; a null value is written as null. With append the braces are left off,
    /// so the members can be appended to another object.
    /// </summary>
    public static string FromDictionaryToJson(Dictionary<string, string> data, bool append)
    {
        StringBuilder json = new StringBuilder();
        if (!append) json.Append('{');
        bool first = true;
        foreach (KeyValuePair<string, string> pair in data)
        {
            if (!first) json.Append(',');
            first = false;
            AppendString(json, pair.Key);
            json.Append(':');
            if (pair.Value == null) json.Append("null");
            else AppendString(json, pair.Value);
        }
        if (!append) json.Append('}');
        return json.ToString();
    }

    static void AppendString(StringBuilder json, string text)
    {
        json.Append('"');
        foreach (char c in text)
        {
            switch (c)
            {
                case '"': json.Append("\\\""); break;
                case '\\': json.Append("\\\\"); break;
                case '\n': json.Append("\\n"); break;
                case '\r': json.Append("\\r"); break;
                case '\t': json.Append("\\t"); break;
                default:
                    if (c < ' ') json.Append("\\u").Append(((int)c).ToString("x4"));
                    else json.Append(c);
                    break;
            }
        }
        json.Append('"');
    }
}
