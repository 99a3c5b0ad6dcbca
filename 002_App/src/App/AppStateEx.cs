/*
 * Extension helpers that link app states to the switcher and the game protocol. ToActive passes a
 * state to the switcher singleton, and ThrowException prefixes the message with the state's type
 * name. The protocol-state helpers decide when a protocol state counts as an app state and which
 * switcher state it maps to.
 */
using UnityEngine;

namespace App
{
    public static class AppStateEx
    {
        public static IAppState ToActive(this IAppState state)
        {
            SingletonMonoBehavior<AppStateSwitcher>.Instance.Load(state);
            return state;
        }

        public static IAppState ThrowException(this IAppState state, string message, params object[] args)
        {
            AppStateException.Throw(state.GetType() + " : " + message, args);
            return state;
        }

        public static WaitWhile AppStateWaiting(this Net.GameProtocol protocol)
        {
            // Keeps waiting while the protocol state is anything other than ArenaIn, LobbyIn or
            // ArenaReconnectIn.
            return new WaitWhile(() => protocol.State.IsAppState() == false);
        }

        public static bool IsAppState(this Net.GameProtocol.StateType protocolState)
        {
            if (protocolState == Net.GameProtocol.StateType.ArenaIn)
                return true;

            if (protocolState == Net.GameProtocol.StateType.LobbyIn)
                return true;

            if (protocolState == Net.GameProtocol.StateType.ArenaReconnectIn)
                return true;

            return false;
        }

        public static IAppState ToAppState(this Net.GameProtocol.StateType protocolState)
        {
            if (protocolState == Net.GameProtocol.StateType.LobbyIn)
                return AppStateSwitcher.LobbyState;

            if (protocolState == Net.GameProtocol.StateType.ArenaIn)
                return AppStateSwitcher.ArenaState;

            if (protocolState == Net.GameProtocol.StateType.ArenaReconnectIn)
                return AppStateSwitcher.ArenaStateReconnect;

            // Any other protocol state, including every one that IsAppState rejects, maps to the
            // fallback state.
            return AppStateSwitcher.FallbackState;
        }
    }
}
