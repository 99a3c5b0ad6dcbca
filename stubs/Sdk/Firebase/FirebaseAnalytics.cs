// Stand-in for the Firebase Unity SDK's analytics and messaging parts (Firebase.Analytics,
// Firebase.Messaging; not the SDK): events are logged through Debug.Log, and no push token arrives unless
// a test's own TestReceiveToken call gives one.
using System;
using System.Text;

namespace Firebase.Analytics
{
    public class Parameter
    {
        public Parameter(string name, long value) { Name = name; Value = value; }
        public Parameter(string name, string value) { Name = name; Value = value; }
        internal string Name { get; private set; }
        internal object Value { get; private set; }
    }

    public static class FirebaseAnalytics
    {
        static bool enabled = true;
        public static string EventEcommercePurchase { get { return "ecommerce_purchase"; } }
        public static string ParameterCurrency { get { return "currency"; } }
        public static string ParameterValue { get { return "value"; } }
        public static string ParameterTransactionId { get { return "transaction_id"; } }

        public static void SetAnalyticsCollectionEnabled(bool enabled) { FirebaseAnalytics.enabled = enabled; }

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            if (!enabled) return;
            var line = new StringBuilder("[Firebase stand-in] event ").Append(name);
            foreach (Parameter p in parameters) line.Append(' ').Append(p.Name).Append('=').Append(p.Value);
            UnityEngine.Debug.Log(line.ToString());
        }
    }
}

namespace Firebase.Messaging
{
    public sealed class TokenReceivedEventArgs : EventArgs
    {
        public TokenReceivedEventArgs(string token) { Token = token; }
        public string Token { get; private set; }
    }

    public static class FirebaseMessaging
    {
        public static event EventHandler<TokenReceivedEventArgs> TokenReceived;

        /// <summary>Test hook: delivers a registration token to the TokenReceived handlers.</summary>
        public static void TestReceiveToken(string token)
        {
            if (TokenReceived != null) TokenReceived(null, new TokenReceivedEventArgs(token));
        }
    }
}
