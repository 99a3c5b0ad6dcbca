/*
 * Client network protocol contract. It is configured from a NetConfig and exposes server and
 * client time, the current and known server entries, and the GameProtocol. It logs in, is ticked
 * and paused, and reports status, connection, reconnect, login and internet changes through
 * events.
 */
using System;
using System.Collections.ObjectModel;

namespace App.Net
{
    public interface IProtocol : BW.IServerConnectionHandler
    {
        float                                 ServerTime { get; }
        float                                 ClientTime { get; }
        float                                 InactivityTimeout { get; }
        bool                                  IsValid { get; }
        IServerEntryInfo                      ServerEntryInfo { get; }
        /// <summary>
        /// ReadOnlyCollection, so callers cannot add or remove entries through it.
        /// </summary>
        ReadOnlyCollection<IServerEntryInfo>  ServerEntriesInfo { get; }
        GameProtocol                          Game { get; }

        event Action<ProtocolStatus>                onFailStatus;
        event Action<ConnectionStatus>              onConnectionStateChanged;
        event Action<bool, int>                     onReconnect;
        event Action                                onConnectionLost;
        event Action                                onConnectionRestored;
        event Action<bool>                          onLogin;
        event Action<bool>                          onInternetStateChanged;
        
        /// <summary>
        /// Returns the protocol, so a call can chain directly onto Configurate.
        /// </summary>
        IProtocol Configurate(NetConfig config);
        
        void InactivityTimeMax(float time);
        
        void RegisterEntityFactory(object entityfactory);

        /// <summary>
        /// Arguments are untyped, so callers and implementations must agree on their order and
        /// types.
        /// </summary>
        void Login(params object[] args);

        void Update(float deltaTime, float deltaRealTime);
        void OnPause(bool isPause);

        void Close();

        void ClientConnectionShutdown();
    }
}
