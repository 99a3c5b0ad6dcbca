/*
 * Stands in for the tracker where no native platform is used: calls are accepted and mostly
 * ignored, event tracking only logs the name, and Id returns a fixed string.
 */
using System;
using System.Collections.Generic;

public class AppsFlyerUndefined : AppsFlyerAbstract
{
    public AppsFlyerUndefined() { }

    /// <summary>
    /// This takes no arguments, so it is an overload rather than an override. It stores and returns
    /// a callbacks object that has no behaviour.
    /// </summary>
    public IAppsFlyerTrackerCallbacks Configurate()
    {
        return TrackerCallbacks = new TrackerCallbacksZero();
    }

    public override string Id()
    {
        return "zero";
    }
    public override void TrackEvent(string eventName, Dictionary<string, string> eventValues)
    {
        log("trackevent: " + eventName);
    }

    public override void CurrencyCode(string currencyCode)
    {
    }

    public override void GetConversationData()
    {
    }

    #region all void implemetation objects

    /// <summary>
    /// It declares the interface's events, but nothing in this class raises them.
    /// </summary>
    public class TrackerCallbacksZero : IAppsFlyerTrackerCallbacks
    {
        public event Action<string, string> WhenConversionDataReceived;
        public event Action<string, string> onValidateReceipt;
        public event Action<string> onBilling;
    }

    #endregion
}
