/*
 * Connection states stored as a byte, numbered 0 (None) to 14 (Reconnecting) in declaration order;
 * inserting a member renumbers every member after it.
 */
namespace App.Net
{
    public enum ConnectionStatus : byte
    {
        None,
        Configured,
        Disconnected,
        Failed,
        ServerEntriesCheckReachability,
        ServerEntryUpdate,
        CheckInternet,
        LoginTokenUpdate,
        LoginStart,
        LoginProcessing,
        Connected,
        ConnectionLost,
        InactivityTimeOver,
        ReconnectWait,
        Reconnecting
    }
}
