/*
 * Lazily creates one scene-persistent MonoBehaviour that configures the library once and then
 * drives it. Apply stores settings, wires storage, a web-request factory and loggers into Gizmo,
 * registers the services and builds them. Awake polls Gizmo.Update every half second. Dispose
 * destroys the object and clears the singleton, so Instance then creates a new one.
 */
using UnityEngine;

namespace BelteDex {
	internal class MSConfigurationUnity : MonoBehaviour, IConfiguration {
		private static MSConfigurationUnity instance;
		public static MSConfigurationUnity Instance { 
			get {
				if(instance != null)
					return instance;

				instance = new GameObject("MSUnity").AddComponent<MSConfigurationUnity>();
				DontDestroyOnLoad(instance.gameObject);
				return instance;
			} 
		}

		private bool wasApplyed;
		private ILogger log = new LoggerUnity();

		public void Dispose() {
			if(instance != null) {
				Destroy(instance.gameObject);
				instance = null;
			}
		}

		public void Apply(string url, 
			int logLevel = 0,
			IClientData clientData = null, 
			System.Collections.Generic.HashSet<RegionEnum> supportedRegions = null,
			RegionEnum defaultRegion = RegionEnum.N) {
			
			// A second Apply on the same instance only logs an error; the first call's settings
			// stay in force.
			if(wasApplyed) {
				log.e("alreday applyed!");
				return;
			}
			wasApplyed = true;

			Settings.Set(url, "application/proto", clientData ?? new ClientDataUnity(), supportedRegions, defaultRegion);
			// Must be set before the clone below, since Configurate raises the cloned logger's
			// level to this value.
			LoggerUnity.GlobalLogLevel = logLevel;

			WebRequestUnity.log = log.Clone().Configurate("WWW");
			Gizmo.Configurate(new StorageUnity(), () => new WebRequestUnity(), log);

			Gizmo
				.Register(new AuthenticateService().Configurate())
				.Register(new ProfileService().Configurate())
				.Register(new InvitesService().Configurate())
				.Register(new GeoIPService().Configurate())
				.Register(new ConfigService().Configurate())
				.Register(new NotificationsService().Configurate())
				.Register(new FacebookService().Configurate());

			Gizmo.Build();
			log.d(Settings.ToString());
		}

		private void Awake() {
			// Polling starts when the component is created, so Gizmo.Update can run before Apply
			// has been called.
			InvokeRepeating("UpdateImpl", 0f, 0.5f);
		}

		private void OnDestroy() {
			CancelInvoke();
		}

		private void UpdateImpl() {
			Gizmo.Update();
		}
	}
}
