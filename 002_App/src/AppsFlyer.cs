using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Static front for the linked AppsFlyer wrapper. Until LinkWith it forwards to AppsFlyerUndefined.
/// Handlers of WhenConversionDataReceived stay on the wrapper current when they subscribe.
/// </summary>
public static class AppsFlyer
{
    const string EVENT_PURCHASE = "af_purchase";
    const string EVENT_AD_VIEW = "af_ad_view";

    static IAppsFlyer instance = Undefined();

    static IAppsFlyer Undefined()
    {
        var undefined = new AppsFlyerUndefined();
        undefined.Configurate();
        return undefined;
    }

    public static event Action<string, string> WhenConversionDataReceived
    {
        add { if (instance.TrackerCallbacks != null) instance.TrackerCallbacks.WhenConversionDataReceived += value; }
        remove { if (instance.TrackerCallbacks != null) instance.TrackerCallbacks.WhenConversionDataReceived -= value; }
    }

    public static void LinkWith(IAppsFlyer appsFlyer)
    {
        instance = appsFlyer ?? Undefined();
    }

    public static void Initialize()
    {
        instance.Initialize();
    }

    public static void DeviceToken(string token)
    {
        instance.DeviceToken(token);
    }

    public static void GetConversationData()
    {
        instance.GetConversationData();
    }

    public static void Transaction(decimal revenue, string currency, int quantity)
    {
        instance.TrackEvent(EVENT_PURCHASE, new Dictionary<string, string> {
            { "af_revenue", revenue.ToString(CultureInfo.InvariantCulture) },
            { "af_currency", currency },
            { "af_quantity", quantity.ToString(CultureInfo.InvariantCulture) }
        });
    }

    public static void AdsEvent(string type)
    {
        instance.TrackEvent(EVENT_AD_VIEW, new Dictionary<string, string> { { "af_adrev_ad_type", type } });
    }
}
