/*
 * Connects the shared tracker API to native iOS functions. Each override passes its arguments to
 * an external function linked into the app binary, and some call the base class first or after.
 * Dictionaries are flattened into one newline-separated key=value string before crossing to native
 * code, because the imported functions take only strings, bools and a byte array. Configurate
 * hands the dev key, app ID and user ID to native code, and Initialize reports the launch before
 * the base initialization. The base64 push token is decoded to raw bytes for uninstall
 * registration.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class AppsFlyerIPhone : AppsFlyerAbstract
{
    #region DLL imported functions from AppsFlyerLib xCode project(needs to be compiled along with the project for FAT library)

    /// <summary>
    /// The "__Internal" library name makes the runtime resolve these functions from code statically
    /// linked into the app itself.
    /// </summary>
    [DllImport("__Internal")]
    static extern void mTrackEvent(string eventName, string eventValue);

    [DllImport("__Internal")]
    static extern void mSetCurrencyCode(string currencyCode);

    [DllImport("__Internal")]
    static extern void mSetCustomerUserID(string customerUserID);

    [DllImport("__Internal")]
    static extern void mSetAppsFlyerDevKey(string devKey);

    [DllImport("__Internal")]
    static extern void mTrackAppLaunch();

    [DllImport("__Internal")]
    static extern void mSetAppID(string appleAppId);

    [DllImport("__Internal")]
    static extern void mTrackRichEvent(string eventName, string eventValues);

    [DllImport("__Internal")]
    static extern void mValidateReceipt(string productIdentifier, string price, string currency, string transactionId, string additionalParams);

    [DllImport("__Internal")]
    static extern void mSetIsDebug(bool isDebug);

    [DllImport("__Internal")]
    static extern void mSetIsSandbox(bool isSandbox);

    [DllImport("__Internal")]
    static extern void mGetConversionData();

    [DllImport("__Internal")]
    static extern void mHandleOpenUrl(string url, string sourceApplication, string annotation);

    [DllImport("__Internal")]
    static extern string mGetAppsFlyerId();

    [DllImport("__Internal")]
    static extern void mHandlePushNotification(string payload);

    [DllImport("__Internal")]
    static extern void mRegisterUninstall(byte[] pushToken);
    
    [DllImport("__Internal")]
    static extern void mSetShouldCollectDeviceName(bool shouldCollectDeviceName);

    #endregion

    #region implementation of virtual

    public AppsFlyerIPhone() { }

    public override IAppsFlyerTrackerCallbacks Configurate(string key, string appId, string userId)
    {
        // The base call runs first, and its callbacks object is returned unchanged after the three
        // native setters run.
        IAppsFlyerTrackerCallbacks result = base.Configurate(key, appId, userId);
        mSetAppsFlyerDevKey(key);
        mSetAppID(appId);
        mSetCustomerUserID(userId);

        return result;
    }

    public override void Initialize()
    {
        // The launch goes to native code before the base class runs its own initialization.
        mTrackAppLaunch();
        base.Initialize();
    }

    public override void GetConversationData()
    {
        log("GetConversationData");

        mGetConversionData();
    }

    public override void TrackEvent(string eventName, Dictionary<string, string> eventValues)
    {
        log("trackevent: " + eventName);

        string eventValuesString = string.Empty;

        // Every pair is followed by a newline, so {"a":"1","b":"2"} becomes "a=1\nb=2\n". An empty
        // dictionary sends an empty string, and a null one throws before the native call.
        foreach (var pair in eventValues)
        {
            eventValuesString += pair.Key + "=" + pair.Value + "\n";
        }

        mTrackRichEvent(eventName, eventValuesString);
    }

    public override void CurrencyCode(string currencyCode)
    {
        mSetCurrencyCode(currencyCode);
    }

    public override void ValidateReceipt(string productIdentifier, string price, string currency, string transactionId, Dictionary<string, string> additionalParametes)
    {
        log("validateReceipt");

        string additionalParameteString = string.Empty;

        // This uses the same key=value-newline format as TrackEvent, so a receipt with no extra
        // parameters passes an empty string.
        foreach (var pair in additionalParametes)
        {
            additionalParameteString += pair.Key + "=" + pair.Value + "\n";
        }
        mValidateReceipt(productIdentifier, price, currency, transactionId, additionalParameteString);
    }
    #endregion

    #region Simple functions

    public void Sandbox(bool isSandbox)
    {
        log("sandbox");

        mSetIsSandbox(isSandbox);
    }
    public override string Id()
    {
        return mGetAppsFlyerId();
    }
    #endregion
    #region Unique functions for IOS

    /// <summary>
    /// The three values go to the native handler unchanged, with no flattening.
    /// </summary>
    void HandleOpenUrl(string url, string sourceApplication, string annotation)
    {
        log("handleOpenUrl");

        mHandleOpenUrl(url, sourceApplication, annotation);
    }    

    void HandlePushNotification(Dictionary<string, string> payload)
    {
        log("handlePushNotification");

        string payloadString = string.Empty;

        // The payload is flattened the same way as event values, with each pair ending in a
        // newline.
        foreach (var pair in payload)
        {
            payloadString += pair.Key + "=" + pair.Value + "\n";
        }

        mHandlePushNotification(payloadString);
    }
    /// <summary>
    /// Registers pushnotification token for uninstall measurements
    /// </summary>
    /// <param name="token">Push token in base64 format.</param>
    public override void DeviceToken(string token)
    {
        base.DeviceToken(token);

        // rawToken stays null if decoding throws, because the catch swallows the failure.
        byte[] rawToken = null;

        try
        {
            // A null or malformed token throws here. An empty string decodes to a zero-length
            // array, and the check below skips both cases, while base.DeviceToken has already run.
            rawToken = Convert.FromBase64String(token);
        }
        catch { }
        if (rawToken != null && rawToken.Length > 0)
        {
            mRegisterUninstall(rawToken);
        }
    }

    public override void CollectDeviceID(bool collect)
    {
        base.CollectDeviceID(collect);

        // The same flag that goes to the base class is passed to the native device-name setting.
        mSetShouldCollectDeviceName(collect);
   }

    #endregion
}
