using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Localised texts. Each language is a text table in Resources/Languages named by its code
/// (EN.txt, RU.txt ...), one "KEY=text" per line; "\n" in a text is a line break, lines starting
/// with # are comments. The table is loaded on first use: the language last switched to, else the
/// device language, else EN. Get gives the key itself for a key the table lacks.
/// </summary>
public static class Language
{
    private const string TablesPath = "Languages/";
    private const string PrefsKey = "Language";

    private static Dictionary<string, string> texts;
    private static LanguageCode current;

    public static string Get(string key)
    {
        string text;
        return key != null && Texts.TryGetValue(key, out text) ? text : key;
    }

    public static bool Has(string key)
    {
        return key != null && Texts.ContainsKey(key);
    }

    public static LanguageCode CurrentLanguage()
    {
        if (texts == null) Load();
        return current;
    }

    /// <summary>
    /// Codes of the languages that have a table, e.g. { "EN", "RU" }.
    /// </summary>
    public static string[] GetLanguages()
    {
        List<string> codes = new List<string>();
        foreach (TextAsset table in Resources.LoadAll<TextAsset>(TablesPath.TrimEnd('/')))
        {
            LanguageCode code;
            if (Enum.TryParse(table.name, true, out code) && !codes.Contains(code.ToString())) codes.Add(code.ToString());
        }
        return codes.ToArray();
    }

    /// <summary>
    /// Loads the table of code and remembers the choice; false (nothing changes) when there is no
    /// such table.
    /// </summary>
    public static bool SwitchLanguage(string code)
    {
        LanguageCode language;
        if (!Enum.TryParse(code, true, out language) || !TryLoad(language)) return false;
        PlayerPrefs.SetString(PrefsKey, language.ToString());
        PlayerPrefs.Save();
        return true;
    }

    private static Dictionary<string, string> Texts
    {
        get
        {
            if (texts == null) Load();
            return texts;
        }
    }

    private static void Load()
    {
        LanguageCode language;
        if (Enum.TryParse(PlayerPrefs.GetString(PrefsKey, string.Empty), true, out language) && TryLoad(language)) return;
        if (TryLoad(FromSystemLanguage(Application.systemLanguage)) || TryLoad(LanguageCode.EN)) return;

        Debug.LogWarning("[Language] no text table in Resources/" + TablesPath);
        texts = new Dictionary<string, string>();
        current = LanguageCode.EN;
    }

    private static bool TryLoad(LanguageCode language)
    {
        TextAsset table = Resources.Load<TextAsset>(TablesPath + language);
        if (table == null) return false;

        Dictionary<string, string> loaded = new Dictionary<string, string>();
        foreach (string line in table.text.Split('\n'))
        {
            string row = line.TrimEnd('\r');
            int split = row.IndexOf('=');
            if (split <= 0 || row.StartsWith("#")) continue;
            loaded[row.Substring(0, split).Trim()] = row.Substring(split + 1).Replace("\\n", "\n");
        }
        texts = loaded;
        current = language;
        return true;
    }

    private static LanguageCode FromSystemLanguage(SystemLanguage language)
    {
        switch (language)
        {
            case SystemLanguage.Russian:
            case SystemLanguage.Belarusian:
            case SystemLanguage.Ukrainian: return LanguageCode.RU;
            case SystemLanguage.German: return LanguageCode.DE;
            case SystemLanguage.French: return LanguageCode.FR;
            default: return LanguageCode.EN;
        }
    }
}
