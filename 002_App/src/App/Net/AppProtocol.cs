using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BW;
using UnityEngine;

namespace App.Net
{
    /// <summary>
    /// The client's game-server connection: owns the BW ConnectionWithModel and the GameProtocol
    /// models, picks a server entry (auto, from PlayerPrefs, or by the player after a reachability
    /// check), and runs the login as steps, one per Update: CheckInternet, ServerEntryUpdate (DNS),
    /// LoginTokenUpdate (the subclass hook), LoginStart, LoginProcessing, Connected. A lost
    /// connection (no message for ConnectionLostPeriodCheck, or logged off by the server) is
    /// relogged after ConnectionLostPeriodRelogging; failed attempts wait ReconnectPeriod and are
    /// retried up to ReconnectAttemptMax within ReconnectingTotalMaxTime, then the state is Failed
    /// and onFailStatus reports why.
    /// </summary>
    public abstract class AppProtocol : IProtocol
    {
        private const string SERVER_ENTRY_PREFS_KEY = "AppProtocolServerEntryId";

        private NetConfig config;
        private ConnectionWithModel connection;
        private List<NetServerEntry> entries = new List<NetServerEntry>();
        private NetServerEntry entry;
        private float stateTime;              // realtime the current state began
        private float reconnectStartTime;     // realtime the current series of attempts began
        private int reconnectAttempt;
        private bool wasConnected;            // a login succeeded before: the next one is a restore
        private bool internet = true;
        private float internetCheckTime;
        private float pauseTime = -1f;
        private bool reachabilityChecking;

        protected AppProtocol()
        {
            Game = new GameProtocol();
        }

        public event Action<ProtocolStatus> onFailStatus = s => { };
        public event Action<ConnectionStatus> onConnectionStateChanged = s => { };
        /// <summary>
        /// (true, attempt) when a reconnect attempt starts; (false, attempts) when the series ends.
        /// </summary>
        public event Action<bool, int> onReconnect = (r, n) => { };
        public event Action onConnectionLost = () => { };
        public event Action onConnectionRestored = () => { };
        public event Action<bool> onLogin = l => { };
        public event Action<bool> onInternetStateChanged = i => { };

        public GameProtocol Game { get; private set; }
        public ConnectionStatus State { get; private set; }
        public bool IsValid { get { return connection != null; } }
        public float ServerTime { get { return connection != null ? (float)connection.serverTime : 0f; } }
        public float ClientTime { get { return connection != null ? (float)connection.clientTime : 0f; } }
        public float InactivityTimeout { get; private set; }
        /// <summary>
        /// Set while a long freeze is expected (scene loading): silence is then not a lost connection.
        /// </summary>
        public bool CanExpectedFreeze { get; set; }

        public IServerEntryInfo ServerEntryInfo { get { return entry; } }
        public ReadOnlyCollection<IServerEntryInfo> ServerEntriesInfo
        {
            get { return entries.Cast<IServerEntryInfo>().ToList().AsReadOnly(); }
        }
        /// <summary>
        /// The reachable entry with the lowest round-trip time, once every entry's ping has ended;
        /// null while checking or when none answered.
        /// </summary>
        public IServerEntryInfo ServerEntryWithMinPingResult { get; private set; }

        /// <summary>
        /// Selects the entry by id (null when unknown); stored in PlayerPrefs when the config asks.
        /// </summary>
        public string ServerEntryId
        {
            get { return entry != null ? entry.Id : null; }
            set
            {
                entry = entries.Find(e => e.Id == value);
                if (entry != null && config != null && config.ServerEntryFromPlayerPrefs)
                {
                    PlayerPrefs.SetString(SERVER_ENTRY_PREFS_KEY, entry.Id);
                    PlayerPrefs.Save();
                }
            }
        }

        private float Now { get { return Time.realtimeSinceStartup; } }

        public IProtocol Configurate(NetConfig config)
        {
            this.config = config;
            Game.Configurate();
            if (config == null || (entries = config.ServerEntries).Count == 0)
            {
                Debug.LogError("[AppProtocol] no actual valid server in NetConfig");
                return this;
            }

            if (!CreateConnection())
            {
                return this;
            }
            if (config.ServerEntryFromPlayerPrefs)
            {
                ServerEntryId = PlayerPrefs.GetString(SERVER_ENTRY_PREFS_KEY, string.Empty);
            }
            if (entry == null && (config.ServerEntryAutoSelect || entries.Count == 1 && !config.ServerEntryFromPlayerPrefs))
            {
                entry = entries[0];
            }
            SetState(ConnectionStatus.Configured);
            return this;
        }

        public void InactivityTimeMax(float time)
        {
            InactivityTimeout = time;
        }

        public void RegisterEntityFactory(object entityfactory)
        {
            var factory = entityfactory as EntityExtensionFactoryBase;
            if (factory != null && connection != null)
            {
                connection.registerEntityExtensionFactory(factory);
            }
        }

        /// <summary>
        /// Starts pinging every entry (TCP to port 19000); ServerEntryWithMinPingResult is set when
        /// all have answered or timed out.
        /// </summary>
        public void ServerEntriesCheckReachability()
        {
            ServerEntryWithMinPingResult = null;
            foreach (var e in entries)
            {
                e.PingClear();
                e.PingStart();
            }
            reachabilityChecking = entries.Count > 0;
            if (State == ConnectionStatus.Configured || State == ConnectionStatus.Failed || State == ConnectionStatus.Disconnected)
            {
                SetState(ConnectionStatus.ServerEntriesCheckReachability);
            }
        }

        /// <summary>
        /// Login(true) starts over even when connected or logging in (a server change, a retry after
        /// failure); Login() only starts when not already on the way.
        /// </summary>
        public void Login(params object[] args)
        {
            if (!IsValid && (entries.Count == 0 || !CreateConnection()))
            {
                onFailStatus(ProtocolStatus.ConfigurationError);
                return;
            }
            bool force = args != null && args.Length > 0 && args[0] is bool && (bool)args[0];
            if (!force && State >= ConnectionStatus.ServerEntryUpdate)
            {
                return;
            }
            LogOff();
            reconnectAttempt = 0;
            reconnectStartTime = Now;
            LoginBegin();
        }

        public void Update(float deltaTime, float deltaRealTime)
        {
            if (connection == null)
            {
                return;
            }
            connection.update(deltaTime); // entity callbacks and connection callbacks run here
            Game.ServerTime = ServerTime;
            Game.ClientTime = ClientTime;
            Game.Update(deltaTime);

            InternetUpdate();
            ReachabilityUpdate();

            float inState = Now - stateTime;
            switch (State)
            {
                case ConnectionStatus.CheckInternet:
                    if (internet)
                    {
                        SetState(ConnectionStatus.ServerEntryUpdate);
                        entry.Prepare();
                    }
                    break;
                case ConnectionStatus.ServerEntryUpdate:
                    if (entry.CompletedSuccess)
                    {
                        SetState(ConnectionStatus.LoginTokenUpdate);
                        LoginTokenUpdate();
                    }
                    else if (!entry.keepWaiting || inState > config.LoginMaxTime)
                    {
                        LoginFailed(ProtocolStatus.TryReconnect, "server address not resolved: " + entry.Host);
                    }
                    break;
                case ConnectionStatus.LoginTokenUpdate:
                    var token = LoginTokenUpdateCheckCompleted();
                    if (token == LoginTokenUpdateResult.Error)
                    {
                        LoginFailed(ProtocolStatus.TryReconnect, "login token not updated");
                    }
                    // None past LoginMaxTime: log on without a fresh token and let the server judge
                    // (AppProtocolDefault never has one).
                    else if (token == LoginTokenUpdateResult.Success || inState > config.LoginMaxTime)
                    {
                        SetState(ConnectionStatus.LoginStart);
                    }
                    break;
                case ConnectionStatus.LoginStart:
                    LogOn();
                    break;
                case ConnectionStatus.LoginProcessing:
                    if (inState > config.LoginMaxTime)
                    {
                        LogOff();
                        LoginFailed(ProtocolStatus.TryReconnect, "login timed out");
                    }
                    break;
                case ConnectionStatus.Connected:
                    if (!CanExpectedFreeze && ClientTime - connection.lastMessageTime > config.ConnectionLostPeriodCheck)
                    {
                        SetState(ConnectionStatus.ConnectionLost);
                        onConnectionLost();
                        onLogin(false);
                    }
                    break;
                case ConnectionStatus.ConnectionLost:
                    if (ClientTime - connection.lastMessageTime <= config.ConnectionLostPeriodCheck)
                    {
                        SetState(ConnectionStatus.Connected);
                        onConnectionRestored();
                        onLogin(true);
                    }
                    else if (inState > config.ConnectionLostPeriodRelogging)
                    {
                        Reconnect();
                    }
                    break;
                case ConnectionStatus.InactivityTimeOver:
                    Reconnect();
                    break;
                case ConnectionStatus.ReconnectWait:
                    // The first attempt goes at once, later ones after ReconnectPeriod.
                    if (inState > (reconnectAttempt == 0 ? 0f : config.ReconnectPeriod))
                    {
                        SetState(ConnectionStatus.Reconnecting);
                        onReconnect(true, ++reconnectAttempt);
                        LoginBegin();
                    }
                    break;
            }
        }

        /// <summary>
        /// A pause longer than InactivityTimeout (the server's client death timeout) means the
        /// server has dropped the client: the state goes to InactivityTimeOver and the next Update
        /// logs in again.
        /// </summary>
        public void OnPause(bool isPause)
        {
            if (isPause)
            {
                pauseTime = Now;
                return;
            }
            bool online = State == ConnectionStatus.Connected || State == ConnectionStatus.ConnectionLost;
            if (online && pauseTime >= 0f && InactivityTimeout > 0f && Now - pauseTime > InactivityTimeout)
            {
                SetState(ConnectionStatus.InactivityTimeOver);
            }
            pauseTime = -1f;
        }

        /// <summary>
        /// Logs off and destroys the connection; the game models stay bound, so a later Login (the
        /// retry of the kicked pop-up) builds a new connection over them.
        /// </summary>
        public void Close()
        {
            ClientConnectionShutdown();
            if (connection != null)
            {
                connection.destroy();
                connection = null;
            }
        }

        public void ClientConnectionShutdown()
        {
            LogOff();
            SetState(ConnectionStatus.Disconnected);
        }

        public void onLoggedOn()
        {
            if (State != ConnectionStatus.LoginProcessing)
            {
                return;
            }
            bool restored = wasConnected;
            wasConnected = true;
            SetState(ConnectionStatus.Connected);
            if (reconnectAttempt > 0)
            {
                onReconnect(false, reconnectAttempt);
            }
            reconnectAttempt = 0;
            if (restored)
            {
                onConnectionRestored();
            }
            onLogin(true);
        }

        public void onLoggedOff()
        {
            // Only a log-off we did not ask for is a loss; ours change the state first.
            if (State == ConnectionStatus.Connected || State == ConnectionStatus.ConnectionLost)
            {
                if (State == ConnectionStatus.Connected)
                {
                    onConnectionLost();
                    onLogin(false);
                }
                Reconnect();
            }
        }

        public void onLogOnFailure(int status, string message)
        {
            if (State != ConnectionStatus.LoginProcessing)
            {
                return;
            }
            ProtocolStatus result;
            if (!BWStatusEx.ProtocolStatusFromBWStatus.TryGetValue((BWStatus)status, out result) || result == ProtocolStatus.Ok)
            {
                result = ProtocolStatus.TryReconnect;
            }
            LoginFailed(result, "log on failure " + (BWStatus)status + " " + message);
        }

        /// <summary>
        /// Starts the token refresh the login waits for (the LoginTokenUpdate step).
        /// </summary>
        protected abstract void LoginTokenUpdate();

        /// <summary>
        /// None while waiting, Success to log on, Error to fail the attempt.
        /// </summary>
        protected abstract LoginTokenUpdateResult LoginTokenUpdateCheckCompleted();

        private bool CreateConnection()
        {
            try
            {
                connection = new ConnectionWithModel(new AppModel.EntityFactory(), AppModel.DefsDigest.get(),
                    new ServerConnectionParams(), config.publicKey, this);
            }
            catch (Exception e)
            {
                Debug.LogError("[AppProtocol] connection not created: " + e.Message);
                return false;
            }
            connection.registerEntityExtensionFactory(Game.BaseEntityCreator);
            connection.registerEntityExtensionFactory(Game.ArenaEntityCreator);
            return true;
        }

        private void SetState(ConnectionStatus state)
        {
            stateTime = Now;
            if (State == state)
            {
                return;
            }
            State = state;
            onConnectionStateChanged(state);
        }

        private void LoginBegin()
        {
            if (entry == null)
            {
                LoginFailed(ProtocolStatus.ConfigurationError, "no server entry selected");
                return;
            }
            SetState(ConnectionStatus.CheckInternet);
        }

        /// <summary>
        /// Username is the device id (one account per device), password the config's; the context
        /// carries LoginModel.Data (platform, region, hardwareId, firebaseToken, gizmoToken JSON).
        /// </summary>
        private void LogOn()
        {
            var login = Game.Login;
            SetState(ConnectionStatus.LoginProcessing);
            if (!connection.logOnTo(entry.Address, login.hardwareId ?? string.Empty, config.Password, login.Data, ConnectionTransport.TCP))
            {
                LoginFailed(ProtocolStatus.TryReconnect, "log on not started: " + connection.serverMsg);
            }
        }

        private void LogOff()
        {
            if (connection != null && !connection.isOffline)
            {
                connection.logOff();
            }
        }

        /// <summary>
        /// Drops the connection and starts a series of login attempts.
        /// </summary>
        private void Reconnect()
        {
            LogOff();
            reconnectStartTime = reconnectAttempt == 0 ? Now : reconnectStartTime;
            SetState(ConnectionStatus.ReconnectWait);
        }

        private void LoginFailed(ProtocolStatus status, string reason)
        {
            Debug.LogWarning("[AppProtocol] " + reason);
            bool retry = status == ProtocolStatus.TryReconnect
                && reconnectAttempt < config.ReconnectAttemptMax
                && Now - reconnectStartTime < config.ReconnectingTotalMaxTime;
            if (retry)
            {
                SetState(ConnectionStatus.ReconnectWait);
                return;
            }
            if (reconnectAttempt > 0)
            {
                onReconnect(false, reconnectAttempt);
            }
            reconnectAttempt = 0;
            SetState(ConnectionStatus.Failed);
            onFailStatus(status == ProtocolStatus.TryReconnect ? ProtocolStatus.ServerUnvailable : status);
        }

        private void InternetUpdate()
        {
            if (Now - internetCheckTime < config.CheckInternetReachablePeriod)
            {
                return;
            }
            internetCheckTime = Now;
            bool reachable = Application.internetReachability != NetworkReachability.NotReachable;
            if (reachable != internet)
            {
                internet = reachable;
                onInternetStateChanged(reachable);
            }
        }

        private void ReachabilityUpdate()
        {
            if (!reachabilityChecking)
            {
                return;
            }
            foreach (var e in entries)
            {
                e.PingUpdate();
            }
            if (entries.Any(e => !e.PingCompleted))
            {
                return;
            }
            reachabilityChecking = false;
            ServerEntryWithMinPingResult = entries.Where(e => e.Rtt >= 0).OrderBy(e => e.Rtt).FirstOrDefault();
            if (State == ConnectionStatus.ServerEntriesCheckReachability)
            {
                SetState(ConnectionStatus.Configured);
            }
        }
    }
}
