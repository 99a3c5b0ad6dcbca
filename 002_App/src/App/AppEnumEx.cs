/*
 * Extension methods that convert between SystemLanguage, Region and strings. Country name, flag
 * and language lookups all go through AppConfigurator's SupportedRegions.Info, which builds and
 * caches the data for each region. Language-to-region conversion uses a fixed table with a
 * fallback entry. Strings are wrapped in StringCustomExtension before being parsed into a Region.
 */
using System.Collections.Generic;
using UnityEngine;

namespace App
{
    public static class AppEnumEx
    {
        /// <summary>
        /// Many-to-one table: Basque, Catalan and Spanish all give ES, so it cannot be inverted.
        /// The Unknown entry is the fallback that ToCountryCode reads.
        /// </summary>
        static readonly Dictionary<SystemLanguage, Region> COUTRY_CODES = new Dictionary<SystemLanguage, Region>() {
            {SystemLanguage.Afrikaans, Region.ZA },
            {SystemLanguage.Arabic, Region.SA },
            {SystemLanguage.Basque, Region.ES },
            {SystemLanguage.Unknown, Region.US },
            {SystemLanguage.SerboCroatian, Region.HR },
            {SystemLanguage.Faroese, Region.FO },
            {SystemLanguage.Belarusian, Region.BY },
            {SystemLanguage.Bulgarian, Region.BG },
            {SystemLanguage.Catalan, Region.ES },
            {SystemLanguage.Chinese, Region.CN },
            {SystemLanguage.Czech, Region.CZ },
            {SystemLanguage.Danish, Region.DK },
            {SystemLanguage.Dutch, Region.BE },
            {SystemLanguage.English, Region.US },
            {SystemLanguage.Estonian, Region.EE },
            {SystemLanguage.Finnish, Region.FI },
            {SystemLanguage.French, Region.FR },
            {SystemLanguage.German, Region.DE },
            {SystemLanguage.Greek, Region.GR },
            {SystemLanguage.Hebrew, Region.IL },
            {SystemLanguage.Hungarian, Region.HU },
            {SystemLanguage.Icelandic, Region.IS },
            {SystemLanguage.Indonesian, Region.ID },
            {SystemLanguage.Italian, Region.IT },
            {SystemLanguage.Japanese, Region.JP },
            {SystemLanguage.Korean, Region.KR },
            {SystemLanguage.Latvian, Region.LV },
            {SystemLanguage.Lithuanian, Region.LT },
            {SystemLanguage.Norwegian, Region.NO },
            {SystemLanguage.Polish, Region.PL },
            {SystemLanguage.Portuguese, Region.PT },
            {SystemLanguage.Romanian, Region.RO },
            {SystemLanguage.Russian, Region.RU },
            {SystemLanguage.Slovak, Region.SK },
            {SystemLanguage.Slovenian, Region.SI },
            {SystemLanguage.Spanish, Region.ES },
            {SystemLanguage.Swedish, Region.SE },
            {SystemLanguage.Thai, Region.TH },
            {SystemLanguage.Turkish, Region.TR },
            {SystemLanguage.Ukrainian, Region.UA },
            {SystemLanguage.Vietnamese, Region.VN },
            {SystemLanguage.ChineseSimplified, Region.CN },
            {SystemLanguage.ChineseTraditional, Region.CN },
        };

        public static string ToCountry(this Region region)
        {
            return AppConfigurator.Instance.SupportedRegions.Info(region).countryLocalized;
        }

        public static Texture2D ToTexture(this Region region)
        {
            return AppConfigurator.Instance.SupportedRegions.Info(region).flag;
        }

        public static string ToLanguage(this Region region)
        {
            return AppConfigurator.Instance.SupportedRegions.Info(region).languageLocalized;
        }

        public static Region ToCountryCode(this SystemLanguage language)
        {
            Region region;
            // A language missing from the table takes the Unknown entry's region, US, instead of
            // throwing. Portuguese gives PT, while any unlisted language gives US.
            return COUTRY_CODES.TryGetValue(language, out region) ? region : COUTRY_CODES[SystemLanguage.Unknown];
        }

        /// <summary>
        /// The region conversions below take this wrapper, not a raw string, so a string has to
        /// pass through here first.
        /// </summary>
        public static StringCustomExtension GetCustomEx(this string region)
        {
            return new StringCustomExtension(region);
        }

        /// <summary>
        /// Empty or unparsable text yields the default region's flag, because ToRegion falls back
        /// to RegionDefault.
        /// </summary>
        public static Texture2D ToRegionsTexture(this StringCustomExtension extension)
        {
            return ToTexture(ToRegion(extension));
        }

        public static Region ToRegion(this StringCustomExtension extension)
        {
            // Null or empty text and any parse failure are logged and end at RegionDefault rather
            // than throwing. Enum.Parse is case-sensitive here, so "us" fails where "US" succeeds.
            try
            {
                if (!string.IsNullOrEmpty(extension.text))
                {
                    Region region = (Region)System.Enum.Parse(typeof(Region), extension.text);

                    // Going through Info returns the same region, but it also creates and caches
                    // that region's info entry.
                    return AppConfigurator.Instance.SupportedRegions.Info(region).region;
                }
                else
                {
                    Debug.LogError("cant convert string to region: string string.IsNullOrEmpty ");
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError("cant convert string to region \n " + e);
            }
            return AppConfigurator.Instance.SupportedRegions.RegionDefault;
        }
    }
}
