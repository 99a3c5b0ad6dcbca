/*
 * Placeholder protocol: every method returns at once with no effect. Configurate returns the same
 * instance, and both server-entry properties return null. No member raises any of the declared
 * events. The auto-properties have private setters that nothing here assigns, so they keep their
 * defaults: null for Game and ServerAddress, 0 for the three times, and false for IsValid.
 */
using System;
using BW;

namespace App.Net
{
    public class ProtocolDefault : IProtocol, IServerConnectionHandler
    {
        public ProtocolDefault() { }

        /// <summary>
        /// These events are declared for the interfaces only. Subscribing to them has no effect,
        /// because this class never invokes them.
        /// </summary>
        public event System.Action<ProtocolStatus> onFailStatus;
        public event System.Action<ConnectionStatus> onConnectionStateChanged;
        public event System.Action<bool, int> onReconnect;
        public event System.Action onConnectionLost;
        public event System.Action onConnectionRestored;
        public event System.Action<bool> onLogin;
        public event System.Action<bool> onInternetStateChanged;
        public event System.Action onInternetNotAvailable;
        public event System.Action onInternetAvailable;

        /// <summary>
        /// The config is ignored. Returning this lets a caller keep using the result of Configurate
        /// as the protocol.
        /// </summary>
        public IProtocol Configurate(NetConfig config)
        {
            return this;
        }

        public void OnInactivityTimeoutUpdate(float time)
        {
            return;
        }

        public void InactivityTimeMax(float time) { }

        public IServerEntryInfo ServerEntryInfo { get { return null; } }

        public System.Collections.ObjectModel.ReadOnlyCollection<IServerEntryInfo> ServerEntriesInfo { get { return null; } }

        public void Init()
        {
            return;
        }

        public void RegisterEntityFactory(object entityfactory)
        {
            return;
        }

        public void Login(params object[] args)
        {
            return;
        }

        public void Login()
        {
            return;
        }

        public void UnRegisterEntityFactory(object entityfactory)
        {
            return;
        }

        public void Update(float deltaTime, float deltaRealTime)
        {
            return;
        }

        public void FixedUpdate(float deltaTime, float deltaRealTime)
        {
            return;
        }

        public void OnPause(bool isPause)
        {
            return;
        }

        public GameProtocol Game { get; private set; }

        public float ServerTime { get; private set; }

        public float ClientTime { get; private set; }

        public float InactivityTimeout { get; private set; }

        public string ServerAddress { get; private set; }

        public bool IsValid { get; private set; }

        public void Close()
        {
            return;
        }

        /// <summary>
        /// Login, logoff and shutdown notifications are accepted and dropped, so they change no
        /// state and raise nothing.
        /// </summary>
        public void onLoggedOff()
        {
            return;
        }

        public void onLoggedOn()
        {
            return;
        }

        public void onLogOnFailure(int status, string message)
        {
            return;
        }

        public void ClientConnectionShutdown()
        {
            return;
        }
    }
}
