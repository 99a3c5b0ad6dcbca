/*
 * Protocol-level failure and ok statuses.
 */
namespace App.Net
{
    public enum ProtocolStatus
    {
        TryReconnect,
        Ban,
        /// <summary>
        /// Pinned at 3, so no member has value 2, and the later members follow on: ServerUnvailable
        /// is 4 through Ok at 7.
        /// </summary>
        ApplicationUpdate = 3,
        ServerUnvailable,
        ServerMaintenance,
        ConfigurationError,
        Ok
    }
}
