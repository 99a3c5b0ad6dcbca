using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the platform AppsFlyer wrappers: keeps the key, app id and user id, and owns the tracker
/// callbacks. Platform answers are raised on the main thread, a frame later, as the SDK's messages
/// arrive in Unity.
/// </summary>
public abstract class AppsFlyerAbstract : IAppsFlyer
{
    /// <summary>
    /// Callbacks that the wrapper raises; subscribers get raw strings.
    /// </summary>
    public class TrackerCallbacksDefault : IAppsFlyerTrackerCallbacks
    {
        public event Action<string, string> WhenConversionDataReceived;
        public event Action<string, string> onValidateReceipt;
        public event Action<string> onBilling;

        public void ConversionDataReceived(string conversionData, string error)
        {
            if (WhenConversionDataReceived != null) WhenConversionDataReceived(conversionData, error);
        }
    }

    protected string Key { get; private set; }
    protected string AppId { get; private set; }
    protected string UserId { get; private set; }

    public bool IsInitialized { get; private set; }
    public IAppsFlyerTrackerCallbacks TrackerCallbacks { get; protected set; }

    public virtual IAppsFlyerTrackerCallbacks Configurate(string key, string appId, string userId)
    {
        log("configurate app " + appId + " user " + userId);
        Key = key;
        AppId = appId;
        UserId = userId;
        return TrackerCallbacks = new TrackerCallbacksDefault();
    }

    public virtual void Initialize()
    {
        log("initialize");
        IsInitialized = true;
    }

    public abstract void TrackEvent(string eventName, Dictionary<string, string> eventValues);
    public abstract void GetConversationData();
    public abstract void CurrencyCode(string currencyCode);
    public abstract string Id();

    public virtual void DeviceToken(string token)
    {
        log("device token " + token);
    }

    public virtual void ValidateReceipt(string productIdentifier, string price, string currency, string transactionId, Dictionary<string, string> additionalParametes)
    {
        log("validate receipt " + productIdentifier);
    }

    public virtual void CollectDeviceID(bool collect)
    {
        log("collect device id " + collect);
    }

    /// <summary>
    /// Raises WhenConversionDataReceived on the main thread; an empty error means success.
    /// </summary>
    protected void ConversionDataReceived(string conversionData, string error)
    {
        var callbacks = TrackerCallbacks as TrackerCallbacksDefault;
        if (callbacks != null)
        {
            App.AppMainThreadDispatcher.RunOnMainThread(() => callbacks.ConversionDataReceived(conversionData, error ?? string.Empty));
        }
    }

    protected void log(string msg)
    {
        Debug.Log("[AppsFlyer] " + msg);
    }
}
