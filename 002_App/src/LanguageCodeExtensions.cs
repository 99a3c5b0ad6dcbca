using System;

/// <summary>
/// Conversions between language codes, their names in the tables' list and their display names.
/// </summary>
public static class LanguageCodeExtensions
{
    /// <summary>
    /// "ru" or "RU" gives LanguageCode.RU; an unknown name gives EN.
    /// </summary>
    public static LanguageCode GetLanguageEnum(this string code)
    {
        LanguageCode result;
        return Enum.TryParse(code, true, out result) && Enum.IsDefined(typeof(LanguageCode), result) ? result : LanguageCode.EN;
    }

    /// <summary>
    /// The language's own name, e.g. "Deutsch" for DE.
    /// </summary>
    public static string ToLanguage(this LanguageCode code)
    {
        return App.AppRegionsSupported.ToLanguage(code);
    }
}
