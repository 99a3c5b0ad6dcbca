// Stand-in for the Facebook SDK for Unity (Facebook.Unity; not the SDK): Init completes at once and calls
// back; nobody is logged in, so a log-in answers as cancelled unless a test's own TestSetUser call has set a
// user; Graph calls ("/me?fields=...", "/{id}?fields=...") answer from that state; invites answer cancelled.
using System;
using System.Collections.Generic;
using Facebook.MiniJSON;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
    }
    public interface ILoginResult : IResult { AccessToken AccessToken { get; } }
    public interface IGraphResult : IResult { }
    public interface IAppInviteResult : IResult { }
    public interface IAccessTokenRefreshResult : IResult { AccessToken AccessToken { get; } }

    class Result : ILoginResult, IGraphResult, IAppInviteResult, IAccessTokenRefreshResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public string RawResult { get; set; }
        public AccessToken AccessToken { get; set; }
    }

    public class AccessToken
    {
        public AccessToken(string tokenString, string userId) { TokenString = tokenString; UserId = userId; }
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string TokenString { get; private set; }
        public string UserId { get; private set; }
    }

    public interface IMobileFacebook
    {
        void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback);
        void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback);
    }

    public static class FB
    {
        class MobileFacebook : IMobileFacebook
        {
            public void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback)
            {
                // No dialog can be shown, so the invite answers as cancelled by the user.
                if (callback != null) callback(new Result { Cancelled = true, RawResult = "{\"cancelled\":true}" });
            }

            public void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback)
            {
                var token = AccessToken.CurrentAccessToken;
                if (callback != null)
                    callback(token != null ? new Result { AccessToken = token, RawResult = Json.Serialize(new Dictionary<string, object> { { "access_token", token.TokenString } }) }
                                           : new Result { Error = "not logged in" });
            }
        }

        // The user a test's own call has set: id, token, name, and friend ids with names.
        static AccessToken testUser;
        static string testUserName;
        static Dictionary<string, string> testFriends = new Dictionary<string, string>();
        static readonly IMobileFacebook mobile = new MobileFacebook();

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }
        public static IMobileFacebook Mobile { get { return mobile; } }

        /// <summary>Test hook: the next log-in signs in this user (null clears it); friends map id to name.</summary>
        public static void TestSetUser(string userId, string token, string name = null, IDictionary<string, string> friends = null)
        {
            testUser = string.IsNullOrEmpty(userId) ? null : new AccessToken(token, userId);
            testUserName = name;
            testFriends = friends != null ? new Dictionary<string, string>(friends) : new Dictionary<string, string>();
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            if (onInitComplete != null) onInitComplete();
        }

        public static void ActivateApp() { }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            Result result = new Result();
            if (!IsInitialized) result.Error = "FB.Init has not been called";
            else if (testUser == null) { result.Cancelled = true; result.RawResult = "{\"cancelled\":true}"; }
            else
            {
                AccessToken.CurrentAccessToken = testUser;
                result.AccessToken = testUser;
                result.RawResult = Json.Serialize(new Dictionary<string, object> { { "user_id", testUser.UserId }, { "access_token", testUser.TokenString } });
            }
            if (callback != null) callback(result);
        }

        public static void LogOut() { AccessToken.CurrentAccessToken = null; }

        /// <summary>Answers "/{id|me}?fields=a,b,friends..." from the logged-in user's state.</summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData = null)
        {
            Result result = new Result();
            var token = AccessToken.CurrentAccessToken;
            if (token == null) result.Error = "An active access token must be used to query information about the current user.";
            else
            {
                string path = query.TrimStart('/');
                string fields = string.Empty;
                int q = path.IndexOf('?');
                if (q >= 0) { fields = path.Substring(q + 1); path = path.Substring(0, q); }
                if (fields.StartsWith("fields=")) fields = fields.Substring(7);
                string id = path == "me" ? token.UserId : path;
                string name;
                if (id == token.UserId) name = testUserName ?? string.Empty;
                else if (!testFriends.TryGetValue(id, out name)) name = null;
                if (name == null) result.Error = "Unsupported get request. Object with ID '" + id + "' does not exist";
                else result.RawResult = Json.Serialize(Node(id, name, fields, id == token.UserId));
            }
            if (callback != null) callback(result);
        }

        static Dictionary<string, object> Node(string id, string name, string fields, bool withFriends)
        {
            var node = new Dictionary<string, object>();
            foreach (string field in SplitTop(fields))
            {
                if (field == "id") node["id"] = id;
                else if (field == "name") node["name"] = name;
                else if (field.StartsWith("picture"))
                    node["picture"] = new Dictionary<string, object> { { "data", new Dictionary<string, object> { { "url", "/" + id + "/picture" } } } };
                else if (field.StartsWith("friends") && withFriends)
                {
                    int f = field.IndexOf(".fields(");
                    string sub = f >= 0 ? field.Substring(f + 8, field.Length - f - 9) : "id";
                    var list = new List<object>();
                    foreach (var friend in testFriends) list.Add(Node(friend.Key, friend.Value, "id," + sub, false));
                    node["friends"] = new Dictionary<string, object> { { "data", list } };
                }
            }
            return node;
        }

        // Splits "a,b(c,d),e" at the commas outside brackets.
        static List<string> SplitTop(string fields)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= fields.Length; i++)
            {
                if (i == fields.Length || (fields[i] == ',' && depth == 0))
                {
                    if (i > start) parts.Add(fields.Substring(start, i - start));
                    start = i + 1;
                }
                else if (fields[i] == '(') depth++;
                else if (fields[i] == ')') depth--;
            }
            return parts;
        }
    }
}
