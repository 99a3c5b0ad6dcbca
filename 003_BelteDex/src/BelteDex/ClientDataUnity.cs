/*
 * Supplies Unity-derived client data: locale from the system language, app name and version, a
 * platform label, device hardware info and a device ID that persists across runs. The ID is
 * resolved once per instance. It is taken from the cached field, then from PlayerPrefs, and
 * otherwise generated or read from the system identifier. It is then cut to 36 characters and
 * saved. A language missing from the lookup table falls back to the region stored for
 * SystemLanguage.Unknown.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Google.Protobuf.Collections;
using UnityEngine;

namespace BelteDex {
	internal class ClientDataUnity : IClientData {
		private const string DEVICE_ID_KEY = "MSDeviceId";
		private const int DEVICE_UNIQ_IDENTIFIER_MAX_LENGTH = 36;
		/// <summary>
		/// Per-instance cache; once non-empty, DeviceId returns it without reading PlayerPrefs.
		/// </summary>
		private string deviceId;

		/// <summary>
		/// Several languages share a region, e.g. Basque, Catalan and Spanish all give ES. The
		/// Unknown entry must stay, because ToCountryCode indexes it directly as the fallback and
		/// would throw KeyNotFoundException without it.
		/// </summary>
		private static readonly Dictionary<SystemLanguage, RegionEnum> COUTRY_CODES = new Dictionary<SystemLanguage, RegionEnum>() {
			{ SystemLanguage.Afrikaans, RegionEnum.ZA },
			{ SystemLanguage.Arabic, RegionEnum.SA },
			{ SystemLanguage.Basque, RegionEnum.ES },
			{ SystemLanguage.Belarusian, RegionEnum.BY },
			{ SystemLanguage.Bulgarian, RegionEnum.BG },
			{ SystemLanguage.Catalan, RegionEnum.ES },
			{ SystemLanguage.Chinese, RegionEnum.CN },
			{ SystemLanguage.ChineseSimplified, RegionEnum.CN },
			{ SystemLanguage.ChineseTraditional, RegionEnum.CN },
			{ SystemLanguage.Czech, RegionEnum.CZ },
			{ SystemLanguage.Danish, RegionEnum.DK },
			{ SystemLanguage.Dutch, RegionEnum.BE },
			{ SystemLanguage.English, RegionEnum.US },
			{ SystemLanguage.Estonian, RegionEnum.EE },
			{ SystemLanguage.Faroese, RegionEnum.FO },
			{ SystemLanguage.Finnish, RegionEnum.FI },
			{ SystemLanguage.French, RegionEnum.FR },
			{ SystemLanguage.German, RegionEnum.DE },
			{ SystemLanguage.Greek, RegionEnum.GR },
			{ SystemLanguage.Hebrew, RegionEnum.IL },
			{ SystemLanguage.Hungarian, RegionEnum.HU },
			{ SystemLanguage.Icelandic, RegionEnum.IS },
			{ SystemLanguage.Indonesian, RegionEnum.ID },
			{ SystemLanguage.Italian, RegionEnum.IT },
			{ SystemLanguage.Japanese, RegionEnum.JP },
			{ SystemLanguage.Korean, RegionEnum.KR },
			{ SystemLanguage.Latvian, RegionEnum.LV },
			{ SystemLanguage.Lithuanian, RegionEnum.LT },
			{ SystemLanguage.Norwegian, RegionEnum.NO },
			{ SystemLanguage.Polish, RegionEnum.PL },
			{ SystemLanguage.Portuguese, RegionEnum.PT },
			{ SystemLanguage.Romanian, RegionEnum.RO },
			{ SystemLanguage.Russian, RegionEnum.RU },
			{ SystemLanguage.SerboCroatian, RegionEnum.HR },
			{ SystemLanguage.Slovak, RegionEnum.SK },
			{ SystemLanguage.Slovenian, RegionEnum.SI },
			{ SystemLanguage.Spanish, RegionEnum.ES },
			{ SystemLanguage.Swedish, RegionEnum.SE },
			{ SystemLanguage.Thai, RegionEnum.TH },
			{ SystemLanguage.Turkish, RegionEnum.TR },
			{ SystemLanguage.Ukrainian, RegionEnum.UA },
			{ SystemLanguage.Unknown, RegionEnum.US },
			{ SystemLanguage.Vietnamese, RegionEnum.VN },
		};

		public static RegionEnum ToCountryCode(SystemLanguage language) {
			RegionEnum region;
			if (COUTRY_CODES.TryGetValue(language, out region)) {
				return region;
			} else {
				return COUTRY_CODES[SystemLanguage.Unknown];
			}
		}

		/// <summary>
		/// Lowercased enum name, e.g. SystemLanguage.English gives "english".
		/// </summary>
		public string Language { get { return Application.systemLanguage.ToString().ToLower(); } }
		public RegionEnum Region { get { return ToCountryCode(Application.systemLanguage); } }
		/// <summary>
		/// Spaces removed, e.g. "My Game" becomes "MyGame".
		/// </summary>
		public string AppName { get { return Application.productName.Replace(" ", ""); } }
		public string Version { get { return Application.version; } }

		public string PlatfromId {
			get {
				// All three editor platforms report the same label.
				if (Application.platform == RuntimePlatform.WindowsEditor ||
				    Application.platform == RuntimePlatform.OSXEditor ||
				    Application.platform == RuntimePlatform.LinuxEditor) {
					return "editor";
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
					return "ios";
				} else if (Application.platform == RuntimePlatform.Android) {
					return "android";
				} else {
					return "unknonw";
				}
			}
		}

		public virtual string DeviceId {
			get {
				if(!string.IsNullOrEmpty(deviceId))
					return deviceId;

				deviceId = PlayerPrefs.GetString(DEVICE_ID_KEY, string.Empty);
				
				if (string.IsNullOrEmpty(deviceId)) {
					// A system identifier of "n/a", or any WebGL player, makes the ID generated
					// rather than read from SystemInfo.
					if ("n/a" == SystemInfo.deviceUniqueIdentifier || Application.platform == RuntimePlatform.WebGLPlayer)
						deviceId = GenerateId;
					else if(Application.platform == RuntimePlatform.Android)
						deviceId = SystemInfo.deviceUniqueIdentifier;
					else
						deviceId = SystemInfo.deviceUniqueIdentifier;

					// Caps the ID at 36 characters, the length of a hyphenated GUID string; a
					// longer generated ID keeps only its first 36 characters.
					if (deviceId.Length > DEVICE_UNIQ_IDENTIFIER_MAX_LENGTH)
						deviceId = deviceId.Substring(0, DEVICE_UNIQ_IDENTIFIER_MAX_LENGTH);
					
					// A failed save is ignored: the ID is still cached and returned, and only a
					// later run may end up with a different one.
					try {
						PlayerPrefs.SetString(DEVICE_ID_KEY, deviceId);
						PlayerPrefs.Save();
					}
					catch{}
				}
				
				return deviceId;
			}
		}

		/// <summary>
		/// Builds a new map on every read, so callers can change the result without affecting later
		/// reads.
		/// </summary>
		public MapField<string, string> DeviceInfo {
			get {
				MapField<string, string> ret = new MapField<string, string> ();
				ret.Add("deviceModel", SystemInfo.deviceModel);
				ret.Add("processorType", SystemInfo.processorType);
				ret.Add("deviceType", SystemInfo.deviceType.ToString());
				return ret;
			}
		}

		private string GenerateId {
			get {
				var random = new System.Random();
				var baseDate = new DateTime (1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);
				var milliseconds = (DateTime.UtcNow - baseDate).TotalSeconds;
				// Joins Region, platform, whole seconds since baseDate, Time.time times one
				// million and a random number below 1e9 with hyphens, each number in upper-case
				// hex; e.g. Time.time 1.5 gives 1500000, written 16E360.
				return Region + "-" + Application.platform + "-" 
					+ string.Format("{0:X}", (long)milliseconds) + "-"
					+ string.Format("{0:X}", (long)(Time.time * 1000000))
					+ "-"
					+ string.Format("{0:X}", random.Next(1000000000));
			}
		}
	}
}
