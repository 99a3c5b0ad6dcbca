/*
 * Tracking contract. Configurate takes a key, app ID and user ID and returns a callbacks object
 * whose events report conversion data, receipt validation and billing. Initialize, TrackEvent,
 * GetConversationData and DeviceToken make up the rest of the calls.
 */
using System.Collections.Generic;
using System;

public interface IAppsFlyer
{
    // Properties
    bool IsInitialized { get; }
    IAppsFlyerTrackerCallbacks TrackerCallbacks { get; }
    // Methods
    IAppsFlyerTrackerCallbacks Configurate(string key, string appId, string userId);
    void Initialize();
    void TrackEvent(string eventName, Dictionary<string, string> eventValues);
    void GetConversationData();
    void DeviceToken(string token);
}

public interface IAppsFlyerTrackerCallbacks
{
    // Events
    event Action<string, string> WhenConversionDataReceived;
    event Action<string, string> onValidateReceipt;
    event Action<string> onBilling;
}
