/*
 * Holds static configuration shared by all requests: the server address, content type, client data
 * and default headers. Set must run before any request is built, since Request reads ServerAddress
 * and RequestHeaders and NotificationsService reads DeviceId. Until then the address is null, the
 * header values are empty, and properties that read ClientData throw NullReferenceException.
 */
using System.Collections.Generic;
using Google.Protobuf.Collections;

namespace BelteDex
{
    class Settings
    {
        static string serverAddress;
        static string userAgent;
        static string contentType;

        public static string ServerAddress
        {
            get
            {
                return serverAddress;
            }
        }

        public static string ContentType
        {
            get
            {
                return contentType;
            }
        }

        public static string UserAgent
        {
            get
            {
                return userAgent;
            }
        }

        public static string AppName
        {
            get
            {
                return ClientData.AppName;
            }
        }

        public static string PlatfromId
        {
            get
            {
                return ClientData.PlatfromId;
            }
        }

        public static string Version
        {
            get
            {
                return ClientData.Version;
            }
        }

        public static string Region { get; private set; }
        public static string Language { get; private set; }

        public static string DeviceId
        {
            get
            {
                return ClientData.DeviceId;
            }
        }

        public static MapField<string, string> DeviceInfo
        {
            get
            {
                return ClientData.DeviceInfo;
            }
        }
            
        static IClientData ClientData { get; set; }

        public const string REQUEST_HEADER_CONTENT_TYPE = "Content-Type";
        public const string REQUEST_HEADER_USER_AGENT = "User-Agent";
        public const string REQUEST_HEADER_ACCEPT_LANGUAGE = "Accept-Language";

        public const string REQUEST_SESSION_HEADER = "Authorization";

        /// <summary>
        /// One shared dictionary passed to every web request. Set fills its values in place, so a
        /// later Set changes the headers of requests sent afterwards.
        /// </summary>
        public static Dictionary<string, string> RequestHeaders = new Dictionary<string, string>() 
        {
            { REQUEST_HEADER_CONTENT_TYPE,   string.Empty },
            { REQUEST_HEADER_USER_AGENT,     string.Empty },
            { REQUEST_HEADER_ACCEPT_LANGUAGE,     string.Empty },
        };
        
        /// <summary>
        /// Region falls back to defaultRegion only when a non-empty supportedRegions set lacks the
        /// client's region; a null or empty set accepts any region.
        /// </summary>
        public static void Set(string serverAddress, string contentType, IClientData clientData, HashSet<RegionEnum> supportedRegions = null, RegionEnum defaultRegion = RegionEnum.N)
        {
            ClientData = clientData;

            RegionEnum region = ClientData.Region;
            if (supportedRegions != null && supportedRegions.Count > 0)
            {
                if (!supportedRegions.Contains(region))
                {
                    region = defaultRegion;
                }
            }
            Region = region.ToString();
            // Accept-Language is the lower-cased region name, so a region named N yields n.
            Language = Region.ToLower();

            Settings.serverAddress = serverAddress;
            Settings.contentType = contentType;

            // Built from ClientData: AppName A, PlatfromId P and Version V give A.P/V.
            userAgent = AppName + "." + PlatfromId + "/" + Version;

            RequestHeaders[REQUEST_HEADER_USER_AGENT] = userAgent;
            RequestHeaders[REQUEST_HEADER_CONTENT_TYPE] = Settings.contentType;
            RequestHeaders[REQUEST_HEADER_ACCEPT_LANGUAGE] = Language;
        }

		/// <summary>
		/// The new modifier hides the inherited ToString with a static method, so it is called as
		/// Settings.ToString() and summarizes all stored values.
		/// </summary>
		public static new string ToString()
		{
			return string.Format("serverAddress {0} userAgent {1} appName {2} platfromId {3} language {4} version {5} region {6} contentType {7}", serverAddress, userAgent, AppName, PlatfromId, Language, Version, Region, contentType);
		}
    } 
}
