/*
 * Static entry point that owns the service container and walks it through its lifecycle.
 * Configurate must come first: it sets the shared logger, storage and web request provider and
 * creates the container. Build then creates the services through the lazy properties, checks their
 * flags, wires Auth in as the session token provider, marks every service available and subscribes
 * to session and profile events. StartUp refreshes the session. A valid, unlocked session triggers
 * a profile fetch, and a successful profile sets IsStarted and calls OnStartUp on each service.
 */
using System;
using MSProfiles;

namespace BelteDex
{ 
    public class Gizmo
    {
        /// <summary>
        /// Raised with true when a profile fetch succeeds after Build; the empty default handler
        /// keeps it from being null.
        /// </summary>
        public static event MSCallback<object> onStartedUp = t => { };
        static IConfiguration configuration = null;
        static Container container = null;
        static ILogger log = new LoggerDefault();

        /// <summary>
        /// Tears down the configuration, then the container with its services, then shared storage.
        /// It also resets the flags and clears the cached service references so none outlive the
        /// container.
        /// </summary>
        internal static void Dispose()
        {
            log.w("will be disposed!!");

            if (configuration != null)
            {
                configuration.Dispose();
                configuration = null;
            }

            if (container != null)
            {
                container.Dispose();
                container = null;
            }

            if (ServiceAbstract.Storage != null)
            {
                ServiceAbstract.Storage.Dispose();
                ServiceAbstract.Storage = null;
            }

            IsBuilded = false;
            IsConfigured = false;
            IsStarted = false;
            UnRegisterEvents();
            
            container = null;
            auth = null;
            profile = null;
            config = null;
            invites = null;
            geoip = null;
            facebook = null;
            notifications = null;
        }

        public static bool IsBuilded { get; private set; }
        public static bool IsConfigured { get; private set; }
        public static bool IsStarted { get; private set; }
        public static IConfiguration Unity
        {
            get
            {
                // Created lazily from MSConfigurationUnity.Instance and kept until Dispose.
                return configuration ?? (configuration = MSConfigurationUnity.Instance);
            }
        }

        static AuthenticateService auth = null;
        public static AuthenticateService Auth
        {
            get
            {
                // Each service property caches the container's instance on first read, so it needs
                // Configurate to have created the container.
                return auth ?? (auth = Get<AuthenticateService>());
            }
        }

        static ProfileService profile = null;
        public static ProfileService Profile
        {
            get
            {
                return profile ?? (profile = Get<ProfileService>());
            }
        }

        static ConfigService config = null;
        public static ConfigService Config
        {
            get
            {
                return config ?? (config = Get<ConfigService>());
            }
        }

        static InvitesService invites = null;
        public static InvitesService Invites
        {
            get
            {
                return invites ?? (invites = Get<InvitesService>());
            }
        }

        static GeoIPService geoip = null;
        public static GeoIPService GeoIP
        {
            get
            {
                return geoip ?? (geoip = Get<GeoIPService>());
            }
        }

		static FacebookService facebook = null;
		public static FacebookService Facebook
		{
			get
			{
				return facebook ?? (facebook = Get<FacebookService>());
			}
		}

        static NotificationsService notifications = null;
        public static NotificationsService Notifications
        {
            get
            {
                return notifications ?? (notifications = Get<NotificationsService>());
            }
        }

        static T Get<T>() where T : ServiceAbstract
        {
            return container.Get<T>();
        }

        internal static void Update()
        {
            // Services are updated only after a successful Build.
            if (!IsBuilded) return;

            if (container != null)
            {
                foreach (var service in container.Services)
                {
                    service.Update();
                }
            }
        }

        public static void StartUp()
        {
            // Refreshing the session starts the chain OnSessionTokenResult, then GetProfile, then
            // OnProfileResult, which sets IsStarted.
            if (IsBuilded) Auth.SessionRefresh(true);
            else log.e("cant startup not builded gizmo!");
        }

        internal static void Configurate(IStorage storage, Func<IWebRequest> providerWebRequest, ILogger logger = null)
        {
            if (IsConfigured)
            {
                log.e("already configured");
                return;
            }

            // A supplied logger replaces the default; in both cases a clone configured with the
            // tag Gizmo becomes the logger that ServiceAbstract shares.
            if(logger != null) log = logger;

            log = log.Clone().Configurate("Gizmo");
            ServiceAbstract.Logger = log;
            ServiceAbstract.Storage = storage;
            RequestAbstract.ProviderWebRequest = providerWebRequest;

            container = new Container();
            IsConfigured = true;
        }

        internal static void Build()
        {
            if (IsBuilded)
            {
                log.e("already builded");
                return;
            }

            if (container == null)
            {
                log.e( "not_configured" );
                return;
            }

            // Reading each property creates, configures and registers that service through the
            // container, so these seven are in the list checked below.
            if (Auth == null || Profile == null || Config == null  || Invites == null || GeoIP == null ||
                Notifications == null || Facebook == null)
            {
                log.e("services are unavailable");
                return;
            }

            bool configured = true;
            foreach (var service in container.Services)
            {
                // One service missing either flag makes configured false.
                configured &= service.IsConfigured;
                configured &= service.IsRegistered;
            }

            if (!configured)
            {
                log.e("services are unconfigured");
                return;
            }
            log.d("set session provider token " + Auth.GetType());

            if (RequestAbstract.ProviderWebRequest == null)
            {
                log.e("Request.ProviderWebRequest is null");
                return;
            }

            // Requests take their session tokens from Auth, so this is set before any service
            // becomes available.
            RequestAbstract.ProviderSessionToken = Auth;
            RequestAbstract.logger = log.Clone();

            foreach (var service in container.Services)
            {
                service.IsAvailable = true;
            }

            // Events are wired before IsBuilded is set; UnRegisterEvents checks IsBuilded before
            // detaching them.
            RegisterEvents();
            IsBuilded = true;
        }

        static void RegisterEvents()
        {
            Auth.onSessionInfoResult += OnSessionTokenResult;
            
            Profile.onProfileResult  += OnProfileResult;
        }

        static void UnRegisterEvents()
        {
            if (IsBuilded)
            {
                Auth.onSessionInfoResult -= OnSessionTokenResult;
                Profile.onProfileResult  -= OnProfileResult;
            }
        }

        static void OnSessionTokenResult( ISessionInfo result)
        {
            // A locked Auth suppresses the profile fetch; FacebookService locks it while it holds
            // another account's session during a forced link.
            if (result.IsValidSessionToken && !Auth.IsLocked)
            {
                Profile.GetProfile();
            }
        }

        static void OnProfileResult(Response<GetProfileResponse> result)
        {
            if (result.Success)
            {
                // Unsubscribing here means startup runs once per subscription; later profile
                // results do not raise onStartedUp again.
                Profile.onProfileResult -= OnProfileResult;
                IsStarted = true;
                onStartedUp(true);

                if (container != null)
                {
                    foreach (var service in container.Services)
                    {
                        service.OnStartUp();
                    }
                }
            }
        }

        /// <summary>
        /// Needs the container created by Configurate.
        /// </summary>
        internal static Container Register(ServiceAbstract service)
        {
            return container.Register(service);
        }
    }
}
