using System.Collections.Generic;
using Com.Appsflyer;

/// <summary>
/// AppsFlyer on Android: forwards to the SDK's AppsFlyerLib and listens for its conversion data.
/// </summary>
public class AppsFlyerAndroid : AppsFlyerAbstract, AppsFlyerConversionListener
{
    public AppsFlyerAndroid() { }

    AppsFlyerLib Lib { get { return AppsFlyerLib.getInstance(); } }

    public override IAppsFlyerTrackerCallbacks Configurate(string key, string appId, string userId)
    {
        IAppsFlyerTrackerCallbacks result = base.Configurate(key, appId, userId);
        Lib.init(key, this);
        Lib.setCustomerUserId(userId);
        return result;
    }

    /// <summary>
    /// Sender id of the push project, so the SDK can measure uninstalls.
    /// </summary>
    public void GCMId(string senderId)
    {
        log("gcm sender id " + senderId);
        Lib.enableUninstallTracking(senderId);
    }

    public override void Initialize()
    {
        Lib.start(AppId);
        base.Initialize();
    }

    public override void TrackEvent(string eventName, Dictionary<string, string> eventValues)
    {
        log("trackevent: " + eventName);
        Lib.logEvent(eventName, eventValues);
    }

    public override void GetConversationData()
    {
        log("GetConversationData");
        Lib.getConversionData(this);
    }

    public override void CurrencyCode(string currencyCode)
    {
        Lib.setCurrencyCode(currencyCode);
    }

    public override string Id()
    {
        return Lib.getAppsFlyerUID();
    }

    public override void DeviceToken(string token)
    {
        base.DeviceToken(token);
        if (!string.IsNullOrEmpty(token))
        {
            Lib.updateServerUninstallToken(token);
        }
    }

    public void onConversionDataSuccess(string conversionData)
    {
        ConversionDataReceived(conversionData, string.Empty);
    }

    public void onConversionDataFail(string error)
    {
        ConversionDataReceived(null, error);
    }
}
