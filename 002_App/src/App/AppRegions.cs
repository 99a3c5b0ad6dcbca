/*
 * Describes the supported regions and builds their display data on demand. Info creates an
 * AppRegionInfo the first time a region is requested and caches it, so later calls return the same
 * object. The language comes from a fixed region table, the localized country name from
 * Language.Get, and the flag texture from Resources.
 */
using System.Collections.Generic;
using UnityEngine;


namespace App
{


    [System.Serializable]
    public class AppRegionInfo
    {
        public Region region;
        public LanguageCode languageCode = LanguageCode.EN;
        public Texture2D flag;
        public string countryLocalized;
        public string languageLocalized;
    }

    [System.Serializable]
    public class AppRegionsSupported
    {
        [SerializeField]
        Texture2D defaultFlag;

        [SerializeField]
        Region regionDefault = Region.BY;

        /// <summary>
        /// Per-instance cache filled by Info; no entry is ever removed.
        /// </summary>
        Dictionary<Region, AppRegionInfo> regionCash=new Dictionary<Region,AppRegionInfo>();
        
        static Dictionary<Region,LanguageCode> regionToLanguage = new Dictionary<Region,LanguageCode> 
        {
            {Region.US,LanguageCode.EN},
            {Region.DE,LanguageCode.DE},
            {Region.FR,LanguageCode.FR},
            {Region.RU,LanguageCode.RU},
            {Region.BY,LanguageCode.RU},
            {Region.UA,LanguageCode.RU},
            {Region.KZ,LanguageCode.RU},
        };

        static Dictionary<LanguageCode, string> languageToString = new Dictionary<LanguageCode, string>
        {
            {LanguageCode.EN,"English"},
            {LanguageCode.RU,"Русский"},
            {LanguageCode.DE,"Deutsch"},
            {LanguageCode.FR,"Français"},
        };

        static public string ToLanguage(LanguageCode code)
        {
            return GetValueOrDefault<LanguageCode,string>(languageToString,code,LanguageCode.EN);
        }

        /// <summary>
        /// Returns the value for key if present, otherwise the entry for defaultKey. If defaultKey
        /// is also absent, the indexer throws KeyNotFoundException.
        /// </summary>
        static B GetValueOrDefault<A,B>(Dictionary<A,B> from, A key, A defaultKey)
        {
            B result = default(B);

            if(from.TryGetValue(key,out result))
            {
                return result;
            }

            return from[defaultKey];
        }

        public Region RegionDefault {get{ return regionDefault;}}

        public AppRegionInfo Info(Region region)
        {
             AppRegionInfo info=null;
            if (!regionCash.TryGetValue(region, out info))
            {
                info = new AppRegionInfo() {
                    region=region,
                    languageCode=GetValueOrDefault<Region,LanguageCode>(regionToLanguage,region,Region.US)
                };

                // The localization key is the region name upper-cased, so Region.DE looks up "DE".
                info.countryLocalized = Language.Get(region.ToString().Trim().ToUpper());
                info.languageLocalized = GetValueOrDefault<LanguageCode,string>(languageToString, info.languageCode, LanguageCode.EN);
                // A region with no matching texture under resources gets the serialized default
                // flag instead.
                info.flag = Resources.Load<Texture2D>("Flags/" + region.ToString().Trim().ToLower());
                info.flag = info.flag ?? this.defaultFlag;

                regionCash[region] = info;
            }
            return info;
        }
    }
}
