// Stand-in for the AppsFlyer Android SDK as the game's wrapper reaches it (com.appsflyer.AppsFlyerLib; not
// the SDK): events are logged through Debug.Log, nothing is sent, and there is no attribution data, so a
// conversion-data request answers failure unless a test's own TestSetConversionData call gives some.
using System;
using System.Collections.Generic;
using System.Text;

namespace Com.Appsflyer
{
    public interface AppsFlyerConversionListener
    {
        void onConversionDataSuccess(string conversionData);
        void onConversionDataFail(string error);
    }

    public class AppsFlyerLib
    {
        static readonly AppsFlyerLib instance = new AppsFlyerLib();
        static string testConversionData;
        string devKey, customerUserId, uninstallSenderId, uninstallToken, currencyCode;
        readonly string uid = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond + "-" + new Random().Next(int.MaxValue);
        bool started;

        public static AppsFlyerLib getInstance() { return instance; }

        /// <summary>Test hook: the conversion data (JSON) that the next requests answer; null: none.</summary>
        public static void TestSetConversionData(string json) { testConversionData = json; }

        public void init(string key, AppsFlyerConversionListener listener) { devKey = key; }
        public void setCustomerUserId(string id) { customerUserId = id; }
        public void enableUninstallTracking(string senderId) { uninstallSenderId = senderId; }
        public void updateServerUninstallToken(string token) { uninstallToken = token; }
        public void setCurrencyCode(string code) { currencyCode = code; }
        public string getAppsFlyerUID() { return uid; }

        public void start(string appId)
        {
            started = !string.IsNullOrEmpty(devKey);
            Log("start " + appId + " user " + customerUserId + ": " + started);
        }

        public void logEvent(string eventName, IDictionary<string, string> eventValues)
        {
            var line = new StringBuilder("event ").Append(eventName);
            if (eventValues != null) foreach (var pair in eventValues) line.Append(' ').Append(pair.Key).Append('=').Append(pair.Value);
            Log(line.ToString());
        }

        public void getConversionData(AppsFlyerConversionListener listener)
        {
            if (!started) listener.onConversionDataFail("AppsFlyer SDK is not started");
            else if (string.IsNullOrEmpty(testConversionData)) listener.onConversionDataFail("no attribution data");
            else listener.onConversionDataSuccess(testConversionData);
        }

        static void Log(string what) { UnityEngine.Debug.Log("[AppsFlyer stand-in] " + what); }
    }
}
