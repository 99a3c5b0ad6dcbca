using App;
using App.Game;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using App.Login;
using App.Net;
using App.Net.Social;
using App.UI;
using App.UI.Native;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements.Tags;
using BelteDex;
using LoggingPlugin;
using PData;
using ServerClientCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using UI.Model;
using UI.Model.Quests;
using UnityEngine;
using Ads = App.Ads;

public class AppConfigurator : ScriptableSingleton<AppConfigurator> {
    private const  string             MARKET_ANDROID                    = "market://details?id=";
    private const  string             MARKET_IOS                        = "itms-apps://itunes.apple.com/app/id";
    private const  string             TESTING_ANDROID                   = "https://play.google.com/apps/testing/";
    private const  string             MARKET_ANDROID_STANDALONE         = "https://play.google.com/store/apps/details?id=";
    private const  string             MARKET_IOS_STANDALONE             = "https://itunes.apple.com/app/id";
    [NonSerialized]
    private        bool               wasCheckRated                     = false;
    [SerializeField]
    private        NetConfig          netConfig                         = null;
    [SerializeField]
    private        string             appStoreAppID                     = "APP_STORE_APP_ID";
    [SerializeField]
    private        string             playMarketAppBundleId             = "com.GartaDex.FishNow";
    [SerializeField]
    private        AppRegionsSupported
                                      regions                           = new AppRegionsSupported();
    private        IProtocol          protocol                          = new AppProtocolDefault();
    private        IGameController    game                              = new GameControllerDefault();
    [NonSerialized]
    private        string             userId                            = null;
    [NonSerialized]
    private        string             deviceUniqueId                    = string.Empty;

    public string AppID {
        get {
            string appId = string.Empty;
#if UNITY_ANDROID
            appId = playMarketAppBundleId;
#elif UNITY_IOS
            appId = appStoreAppID;
#else
            appId = playMarketAppBundleId;
#endif
            return appId;
        }
    }
    public string AppStoreURL {
        get {
            string url = string.Empty;

#if UNITY_ANDROID
            url = MARKET_ANDROID;
#elif UNITY_IOS
            url           = MARKET_IOS;
#else
            url           = MARKET_ANDROID_STANDALONE;
#endif

            return url + AppID;
        }
    }

    private static void log(string msg, params object[] args) {
    }

    public static string VersionClient {
        get {
            return Application.version;
        }
    }
    public static string UserId {
        get {
            return ScriptableSingleton<AppConfigurator>.Instance.Protocol.Game.Login.DataBaseId;
        }
    }
    public static string VersionServer {
        get {
            return ScriptableSingleton<AppConfigurator>.Instance.Protocol.Game.Account.ServerVersion;
        }
    }
    public bool DEBUG_MODE {
        get {
            return false;
        }
    }
    public NetConfig NetConfig {
        get {
            return netConfig;
        }
    }
    public AppRegionsSupported SupportedRegions {
        get {
            return regions;
        }
    }
    private PlatformId AppPlatformID {
        get {
#if UNITY_ANDROID
            return PlatformId.android;
#elif UNITY_IOS
            return PlatformId.ios;
#else
            return PlatformId.android;
#endif
        }
    }
    public PlatformId PlatformId {
        get {
            return AppPlatformID;
        }
    }
    public Region RegionId {
        get {
            Region countryCode = Application.systemLanguage.ToCountryCode();
            return SupportedRegions.Info(countryCode).region;
        }
    }
    private string GenerateId {
        get {
            System.Random random = new System.Random();
            DateTime dtOrigin = new DateTime(1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);
            double timestamp = (DateTime.UtcNow - dtOrigin).TotalSeconds;

            string str = 
                Application.systemLanguage.ToCountryCode() + "-" + 
                Application.platform + "-" +
                $"{(long)timestamp:X}" + "-" +
                $"{(long)(Time.time * 1000000):X}" + "-" +
                $"{random.Next(1000000000):X}";
            return str;
        }
    }
    public string DeviceUniqueId {
        get {
            if(!string.IsNullOrEmpty(deviceUniqueId)) {
                return deviceUniqueId;
            }

            deviceUniqueId = PlayerPrefs.GetString("FishNowDeviceUniqueIdentifier", string.Empty);
            if(string.IsNullOrEmpty(deviceUniqueId)) {
                if("n/a" == SystemInfo.deviceUniqueIdentifier || Application.platform == RuntimePlatform.WebGLPlayer) {
                    deviceUniqueId = GenerateId;
                } else {
                    deviceUniqueId = SystemInfo.deviceUniqueIdentifier;
                }

                try {
                    if(deviceUniqueId.Length > 36) {
                        deviceUniqueId = deviceUniqueId.Substring(0, 36);
                    }
                    PlayerPrefs.SetString("FishNowDeviceUniqueIdentifier", deviceUniqueId);
                    PlayerPrefs.Save();
                } catch {
                }
            }
            return deviceUniqueId;
        }
    }

    public IProtocol Protocol {
        get {
            return protocol;
        }
        private set {
            protocol = value;
        }
    }
    public IGameController Game {
        get {
            return game;
        }
        private set {
            game = value;
        }
    }
    public void Configurate() {
        log("Configurate");

        UnityEngine.CrashReportHandler.CrashReportHandler.enableCaptureExceptions = true; 

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 30;

        QualitySettings.vSyncCount = 0;
        if(Application.isEditor) {
            Application.runInBackground = true;
        }

        AndroidJNIHelper.debug = false;
        ScriptableSingleton<LoggerConfigurator>.Instance.Configurate();
        AppMainThreadDispatcher.Configurate();
        UI_Singleton<UI.Common.NGUI_Officer>.Instance.Echo();
        UINativeController controller = new UINativeController();
        controller.Configurate();
        UIController.LinkWith(controller);

        UILoading uiLoading = UIController.Get<UILoading>();
        AppStateSwitcher.Instance.LinkWith(uiLoading);
        AppStateSwitcher.Instance.onLoaded += OnFirstAppStateLoaded;

        // protocol config.
        ProtocolConfigurate();
        if(!Protocol.IsValid) {
            OnProtocolFailStatus(ProtocolStatus.ConfigurationError);
            return;
        }

        // Gizmo init.
        HashSet<RegionEnum> regions = new HashSet<RegionEnum>();
        regions.Add(RegionEnum.RU);
        RegionEnum regioDefault = (RegionEnum)SupportedRegions.RegionDefault; // App.Region and RegionEnum share names and values
        int logLevel = int.MaxValue;
        if(logLevel != int.MaxValue) {
            throw new System.Exception("logLevel is not correct for release build!");
        }
        Gizmo.Unity.Apply(NetConfig.GizmoUrl, logLevel, (IClientData)null, regions, regioDefault);

        AppFirebase.Initialize(DeviceUniqueId);
    }

    public IProtocol ProtocolConfigurate() {
        log("ProtocolConfigurate");
        Protocol = new AppProtocolLoginWithGizmoToken();
        RegisterEventsProtocol();
        Protocol.Configurate(netConfig);
        LoginModel model = Protocol.Game.Login;
        model.hardwareId = DeviceUniqueId;
        model.platform = PlatformId.ToString();
        model.region = RegionId.ToString();

        return Protocol;
    }
    private void RegisterEventsProtocol() {
        log("RegisterEventsProtocol");
        Protocol.onFailStatus += OnProtocolFailStatus;
        Protocol.onInternetStateChanged += OnProtocolInternetStateChanged;
        if(Protocol.Game != null) {
            Protocol.Game.onKicked += OnProtocolGameKicked;
            Protocol.Game.WhenLobbyIn += OnProtocolGameLobbyIn;
        }
    }
    private void UnRegisterEventsProtocol() {
        Protocol.onFailStatus -= OnProtocolFailStatus;
        Protocol.onInternetStateChanged -= OnProtocolInternetStateChanged;
        if(Protocol.Game != null) {
            Protocol.Game.onKicked -= OnProtocolGameKicked;
            Protocol.Game.WhenLobbyIn -= OnProtocolGameLobbyIn;
        }
    }

    public void GameConfigurate() {
        log("GameConfigurate");
        GameConfigurator.Instance.Initialize(VersionClient);
        Game = new GameController().Configurate(Protocol.Game);
        RegisterEventsGame();
    }
    private void RegisterEventsGame() {
        log("RegisterEventsGame");
        GameConfigurator.Instance.Updater.onCompleted += OnFirstGameConfiguratorSynced;
        Protocol.Game.Account.onStreamCompleted += GameConfigurator.Instance.ServerDataUpdate;
    }

    private void OnFirstAppStateLoaded(IAppState appState) {
        log(appState.GetType().ToString());
        if(appState is AppStateLobby || appState is AppStateArena) {
            AppStateSwitcher.Instance.onLoaded -= OnFirstAppStateLoaded;
            RegisterEventsConnectionState();
        }
    }
    private void RegisterEventsConnectionState() {
         log("RegisterEventsConnectionState");
        Protocol.onLogin += OnProtocolLogin;
        Protocol.onConnectionStateChanged += OnProtocolConnectionStateChanged;
    }
    private void UnRegisterEventsConnectionState() {
        Protocol.onLogin -= OnProtocolLogin;
        Protocol.onConnectionStateChanged -= OnProtocolConnectionStateChanged;
    }

    private void OnProtocolConnectionStateChanged(ConnectionStatus connectionState) {
        if(connectionState == ConnectionStatus.InactivityTimeOver && Protocol.Game.State == GameProtocol.StateType.LobbyIn) {
            log("LobbyState reload");
            AppStateSwitcher.LobbyState.ToActive();
        }
    }
    public void OnFirstGameConfiguratorSynced() {
        GameConfigurator.Instance.Updater.onCompleted -= OnFirstGameConfiguratorSynced;
        App.Game.Store.Initialize();
        UI.Model.UI_Model.OnStaticDataReady(uint.Parse(UserId));
        Protocol.InactivityTimeMax(GameConfigurator.Instance.GlobalConfigGame.ConfigAvatar.ClientDeathTimeout);
        OnGameConfiguratorInitialDataUpdate(true);
        RegisterEventsAccountPData();
    }

    private void OnGameConfiguratorInitialDataUpdate(bool success) {
        if(success) {
            if(UI_Model.IsReset) {
                UI_Model.Refresh(GameConfigurator.Instance.InitialPData);
            }
            Protocol.Game.Account.PDataUpdate(GameConfigurator.Instance.InitialPData, true, null);
        }
    }
    private void RegisterEventsAccountPData() {
        log("RegisterEventsAccountPData");
        if(Gizmo.IsBuilded) {
            Gizmo.Profile.WhenPDataChanged += UI.Model.UI_Model.Viral.UpdateData;
        }
        Protocol.Game.Account.WhenPDataUpdated += UI_ModelUpdateData;
        Protocol.Game.Account.WhenPDataUpdated += OnFirstPDataUpdated;
        GameConfigurator.Instance.Configs[(uint)ConfigurationPackage.Initial].onUpdated += OnGameConfiguratorInitialDataUpdate;
    }

    private void UI_ModelUpdateData(PData.PData pdata) {
        UI.Model.UI_Model.UpdateData(pdata);
    }
    private void OnFirstPDataUpdated(PData.PData data) {
        log("OnAccountFirstPDataUpdated");
        Protocol.Game.Account.WhenPDataUpdated -= OnFirstPDataUpdated;

        if(data != null && data.Stats != null) {
            if(!data.Stats.IsMarketingConversionReceived) {
                Requester.Add<R_MarketingConversionData>();
            }
            AppFirebase.WhenDeviceToken += OnFirebaseMessagingDeviceToken;
        }
    }

    private void OnFirebaseMessagingDeviceToken(string token) {
        log("OnFirebaseMessagingDeviceToken\n " + token);
        AppFirebase.WhenDeviceToken -= OnFirebaseMessagingDeviceToken;
        Requester.Add<R_SetPushTokenFCM>(token);
    }

    public void SocialConfigurate() {
        log("SocialConfigurate");
        ISocialNetwork network = new SocialUndefinedNetwork();
        network = new SocialNetworkFacebook();
        network.Configurate();
        SocialNetwork.LinkWith(network);
    }

    public void AdsConfigurate() {
        log("AdsConfigurate");
        App.IAds ads = new AdsUndefined();

        ads = new AdsFyber();

        ads.Configurate();
        Ads.LinkWith(ads);
    }
    public void NotificationsConfigurate() {
        log("NotificationsConfigurate ");
        INotifications notifications = new NotificationsUndefined();

#if UNITY_ANDROID
        notifications = new NotificationsUTAndroid();
#elif UNITY_IOS
        notifications = new NotificationsUTIPhone();
#endif

        notifications.Configurate();
        Notifications.LinkWith(notifications);
        Notifications.WhenToken += OnNotificationToken;
    }
    public void OnNotificationToken(string token) {
        log("OnNotificationToken " + token);
        Notifications.WhenToken -= OnNotificationToken;
        AppsFlyer.DeviceToken(token);
    }
    public void AppsFlyerConfigurate(string userId) {
        log("AppsFlyerConfigurate " + userId);
        IAppsFlyer appsFlyer = new AppsFlyerUndefined();

        var appsFlyerKey = "APPSFLYER_DEV_KEY";
        var appsBundleId = "com.GartaDex.FishNow";

        appsBundleId = "com.GartaDex.FishNow";
#if UNITY_ANDROID
        appsFlyer = new AppsFlyerAndroid();
#elif UNITY_IOS
appsFlyer = new AppsFlyerUndefined();
#endif

        appsFlyer.Configurate(appsFlyerKey, appsBundleId, userId);
#if UNITY_ANDROID
        (appsFlyer as AppsFlyerAndroid).GCMId("GCM_SENDER_ID");
#endif
        AppsFlyer.LinkWith(appsFlyer);
    }

    public void OnPause(bool pauseStatus) {
        log("OnPause " + pauseStatus);
        if(Protocol != null && Protocol.IsValid) {
            Protocol.OnPause(pauseStatus);
        }
        if(pauseStatus) {
            if(Notifications.IsInitialized) {
                Notifications.CancelAll();
                try {
                    var model = UI_Model.Ads[ConfigAdsTypes.AdsTypeID.AdsFreeChest];
                    var timeTotal = (int)model.CooldownRemaining.TotalSeconds;
                    var title = Language.Has("POPUP_FREE_CHEST_TITLE") ? Language.Get("POPUP_FREE_CHEST_TITLE") : string.Empty;
                    Notifications.Shedule("POPUP_FREE_CHEST", 1, timeTotal < 1 ? 3600 : timeTotal, title, Language.Get("POPUP_FREE_CHEST"));
                } catch {

                }
                try {
                    var intervalInHours = ((int)ScriptableSingleton<GameConfigurator>.Instance.GlobalConfigGame.ConfigDailyQuest.NormalResetPeriod - 1);
                    var title = Language.Has("POPUP_DAILY_QUEST_TITLE") ? Language.Get("POPUP_DAILY_QUEST_TITLE") : string.Empty;
                    Notifications.Shedule("POPUP_DAILY_QUEST", 2, intervalInHours * 60 * 60, title, Language.Get("POPUP_DAILY_QUEST"));
                } catch {

                }
                try {
                    var questsCompleted = UI_Model.Quests.ActualQuests != null && UI_Model.Quests.ActualQuests.Count > 0 ?
                   UI_Model.Quests.ActualQuests.ToList().Find(q => q.State == eQuestState.RewardReady) : null;
                    if(questsCompleted != null) {
                        var title = Language.Has("POPUP_DAILY_GETREWARD_TITLE") ? Language.Get("POPUP_DAILY_GETREWARD_TITLE") : string.Empty;
                        Notifications.Shedule("POPUP_DAILY_GETREWARD", 3, 3600, title, Language.Get("POPUP_DAILY_GETREWARD"));
                    }
                } catch {

                }
                try {
                    var now = DateTime.Now;
                    var today = DateTime.Today;
                    var dayOfWeekMonday = DayOfWeek.Monday;
                    var daysToDayBefore = dayOfWeekMonday - today.DayOfWeek;
                    var dayBefore = today.AddDays(daysToDayBefore).AddHours(11).AddMinutes(30);
                    var secondsForToday = (int)(dayBefore - now).TotalSeconds;
                    if(secondsForToday < 0) {
                        secondsForToday = (int)(dayBefore.AddDays(7) - now).TotalSeconds;
                    }
                    var title = Language.Has("POPUP_GETLEAGUE_TITLE") ? Language.Get("POPUP_GETLEAGUE_TITLE") : string.Empty;
                    Notifications.SheduleRepeating("POPUP_GETLEAGUE", 4, secondsForToday, 60 * 60 * 24 * 7, title, Language.Get("POPUP_GETLEAGUE"));

                } catch {

                }
            }
        }
    }

    public void StoreConfigurate() {
        log("StoreConfigurate");
        IStore store = new StoreUndefinedController();
        store = new StoreMobileController();

        store.Configurate(PlatformId);
        Store.LinkWith(store);

        RegisterEventsStore();
    }
    private void RegisterEventsStore() {
        Store.OnPaymentSuccess += Protocol.Game.NativePaymentVerification;
        Store.OnPaymentFail += Protocol.Game.NativePaymentFail;

        Store.OnNotifyEvent += OnStoreNotifyEvent;
    }
    private void UnRegisterEventsStore() {
        Store.OnPaymentSuccess -= Protocol.Game.NativePaymentVerification;
        Store.OnPaymentFail -= Protocol.Game.NativePaymentFail;

        Store.OnNotifyEvent -= OnStoreNotifyEvent;
    }

    public static bool IsRateMe {
        get {
            var config = GameConfigurator.instance.GlobalConfigGame.RateMeConfig;
            if(config == null || !config.IsActive) {
                return false;
            }

            var stats = UI_Model.Account.Stats.StaticData;
            if(stats.IsMarketRated) {
                return false;
            }
            if(config.CheckSocialLinked && !stats.IsLinkedToSocialNetwork) {
                return false;
            }
            return stats.BattlesCount >= config.BattlesCount;
        }
    }
    public void CheckRateMe() {
        try {
            if(wasCheckRated) {
                return;
            }
            wasCheckRated = true;

            if(IsRateMe) {
                UI_TagTree.Open(UI_Tag.ModalRatePlease, new Action<int>(OnRateMe));
            }
        } catch {
            Debug.LogError("[AppConfigurator] UI_Model.Account.Stats is incorrect.");
        }
    }
    private void OnRateMe(int starts) {
        Requester.Add<R_MarketRated>(starts);
        var config = GameConfigurator.instance.GlobalConfigGame.RateMeConfig;
        if(starts >= config.RateMin) {
            Application.OpenURL(AppStoreURL);
        }
    }

    private void OnStoreNotifyEvent(IStoreResult result) {
        if(result is StoreAskToBuyNotify) {
            string message = Language.Get(" APP_STORE_PURCHASING_ASK_TO_BUY");
            var okCaption = Language.Get("APP_COMMON_OK");
            UIController.PopUp("StoreAskToBuy", string.Empty, message, okCaption, () => {
            });
        }

        if(result is StoreInitializationFailureNotify) {
            var reason = (result as StoreInitializationFailureNotify).Reason;
            if(reason == Store.InitializationFailureReason.PurchasingUnavailable) {
                var title = Language.Get("APP_STORE_PURCHASING_UNAVAILABLE_CAPTION");
                var message = Language.Get("APP_STORE_PURCHASING_UNAVAILABLE");
                var okCaption = Language.Get("APP_COMMON_OK");
                UIController.PopUp("StorePurchasingUnavailable", title, message, okCaption, () => {
                });
            }
        }
    }
    public void AnaliticsConfigurate() {
        log("AnaliticsConfigurate");
        IAnalitics analitics = new AnaliticsUndefined();
        analitics = new AnaliticsFirebase();
        analitics.Configurate();
        Analitics.LinkWith(analitics);
    }

    public void RateUpdate(float deltaTime, float deltaRealTime, float systemDeltaTime) {
        if(Protocol == null || !Protocol.IsValid) {
            return;
        }

        AppThreadWatcher.Update();
        if(Protocol.Game.Account.IsPlayer || Protocol.Game.Avatar.IsPlayer) {
            Requester.Update(Protocol.Game.RequestVisitor);
        }
        if(!Protocol.Game.Avatar.IsPlayer) {
            SocialNetwork.Update();
            Ads.Update();
        }
        Pinger.Update();
        Notifications.Update();
    }

    public void OnProtocolInternetStateChanged(bool isInternet) {
        log("ProtocolOnInternetStateChangede " + isInternet);
        UIPopUp popUp = UIController.Get<UIPopUp>();
        string tag = "internetproblem";
        if(!isInternet) {
            if(!popUp.HasAlreadyTag(tag)) {
                string title = Language.Get("APP_PROTOCOL_NO_INTERNET_CONNECTION");
                string text = Language.Get("APP_PROTOCOL_CHECK_INTERNET_CONNECTION");
                string btn1Text = Language.Get("APP_COMMON_OK");
                UIController.PopUp(tag, title, text, btn1Text, () => {
                });
            }
        } else {
            bool popUpOpened = popUp.HasAlreadyTag(tag);
            if(popUpOpened) {
                popUp.CloseByTag(tag);
            }
        }
    }

    private void OnProtocolGameLobbyIn()
    {
        if(Game.ArenaController != null && Game.ArenaController.IsActive) {
            Requester.Complete<R_ArenaLeave>(eRequestResult.Success);
            Requester.Complete<R_ArenaContinue>(eRequestResult.Success);
            AppStateSwitcher.LobbyState.ToActive();
        } else {
            if(Protocol.Game.StatePrevious == GameProtocol.StateType.LoginOut)
            {
                Requester.Add<R_CheckInvites>();
            }
        }
    }

    private void OnProtocolLogin(bool login) {
        UICamera.ignoreAllEvents = !login;

        if(login) {
            UIController.Close<UIServerConnectionRestoring>();
        } else {
            UIController.Show<UIServerConnectionRestoring>();
        }
    }

    public void OnProtocolFailStatus(ProtocolStatus loginStatus) {
        log("OnProtocolFailStatus: " + loginStatus);
        UIController.Close<UIServerConnectionRestoring>();
        var mTitle = new Dictionary<ProtocolStatus, string>
        {
            {ProtocolStatus.ServerUnvailable, "APP_PROTOCOL_SERVER_UNVAILABLE"},
            {ProtocolStatus.ApplicationUpdate, "APP_PROTOCOL_GAME_UPDATE"},
            {ProtocolStatus.Ban, "APP_PROTOCOL_SERVER_BAN"},
            {ProtocolStatus.ConfigurationError, "APP_PROTOCOL_CRITICAL_CLIENT_ERROR"},
            {ProtocolStatus.ServerMaintenance, "APP_PROTOCOL_SERVER_MAINTENANCE"},
        };
        var mBtn1 = new Dictionary<ProtocolStatus, string>
        {
            {ProtocolStatus.ServerUnvailable, "APP_TRY_AGAIN"},
            {ProtocolStatus.ApplicationUpdate, "APP_UPDATE"},
            {ProtocolStatus.Ban, "APP_CLOSE"},
            {ProtocolStatus.ConfigurationError, "APP_CLOSE"},
            {ProtocolStatus.ServerMaintenance, "APP_CLOSE"},
        };
        var mBtn1b = new Dictionary<ProtocolStatus, Action>
        {
            {ProtocolStatus.ServerUnvailable, () => Protocol.Login(true)},
            {ProtocolStatus.ApplicationUpdate, () => Application.OpenURL(AppStoreURL)},
            {ProtocolStatus.Ban, AppExit},
            {ProtocolStatus.ConfigurationError, AppExit},
            {ProtocolStatus.ServerMaintenance, AppExit},
        };

        if(!mTitle.ContainsKey(loginStatus)) {
            Debug.LogError("[App Configurator] illegal status app protocol " + loginStatus);
            loginStatus = ProtocolStatus.ApplicationUpdate;
        }
        var btn1 = mBtn1b[loginStatus];
        var title = string.Empty;
        var text = Language.Get(mTitle[loginStatus]);
        var btn1Text = Language.Get(mBtn1[loginStatus]);

        UIController.PopUp("protocolfailstatus", title, text, btn1Text, btn1);
    }

    private void OnProtocolGameKicked(string reason) {
        log(reason);
        if(reason == "#server_shutdown") {
            OnProtocolFailStatus(ProtocolStatus.ServerMaintenance);
        } else {
            OnProtocolFailStatus(ProtocolStatus.ServerUnvailable);
        }
        Protocol.Close();
    }

    private void UnRegisterEvents() {
        log("UnRegisterEvents");
        if(AppStateSwitcher.HasInstance) {
            AppStateSwitcher.Instance.onLoaded             -= OnFirstAppStateLoaded;
        }
        UnRegisterEventsProtocol();
        UnRegisterEventsGame();
        UnRegisterEventsConnectionState();
        UnRegisterEventsAccountPData();
        UnRegisterEventsStore();

        AppFirebase.WhenDeviceToken -= OnFirebaseMessagingDeviceToken;
        Notifications.WhenToken -= OnNotificationToken;
    }
    private void UnRegisterEventsAccountPData() {
        if(Gizmo.IsBuilded) {
            Gizmo.Profile.WhenPDataChanged               -= UI.Model.UI_Model.Viral.UpdateData;
        }
        Protocol.Game.Account.WhenPDataUpdated -= UI_ModelUpdateData;
        Protocol.Game.Account.WhenPDataUpdated -= OnFirstPDataUpdated;
        GameConfigurator.Instance.Configs[(uint)ConfigurationPackage.Initial].onUpdated -= OnGameConfiguratorInitialDataUpdate;
    }
    private void UnRegisterEventsGame() {
        if(GameConfigurator.HasInstance) {
            if(GameConfigurator.Instance.Updater != null) {
                GameConfigurator.Instance.Updater.onCompleted    -= OnFirstGameConfiguratorSynced;
            }
            Protocol.Game.Account.onStreamCompleted              -= GameConfigurator.Instance.ServerDataUpdate;
        }
    }

    public void Quit() {
        log("Quit");
        UnRegisterEvents();
        Protocol.Close();
        Game.Quit();
        LoggingPlugin.Logger.Dispose();
        Ads.Clear();
        AppThreadWatcher.Dispose();
    }
    public static void AppExit() {
        log("AppExit");
        Application.Quit();
    }
}
