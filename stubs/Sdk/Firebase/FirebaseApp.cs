// Stand-in for the Firebase Unity SDK's app and auth parts (Firebase, Firebase.Auth; not the SDK): no
// Google servers, so sign-in is done locally from its input (a custom token's "uid" claim, or the
// credential's provider and token), every operation is logged, and there is no ID token unless a test's
// own TestSetIdToken call gives one.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Facebook.MiniJSON;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableOther }

    public class FirebaseException : Exception
    {
        public FirebaseException(int errorCode, string message) : base(message) { ErrorCode = errorCode; }
        public int ErrorCode { get; private set; }
    }

    public sealed class FirebaseApp : IDisposable
    {
        static FirebaseApp defaultInstance;
        public static FirebaseApp DefaultInstance { get { return defaultInstance ?? (defaultInstance = new FirebaseApp()); } }
        public static DependencyStatus CheckDependencies() { return DependencyStatus.Available; }
        public static Task<DependencyStatus> FixDependenciesAsync() { return Task.FromResult(CheckDependencies()); }
        public void Dispose() { if (defaultInstance == this) defaultInstance = null; }
        internal static void Log(string what) { UnityEngine.Debug.Log("[Firebase stand-in] " + what); }
    }
}

namespace Firebase.Auth
{
    public interface IUserInfo
    {
        string DisplayName { get; }
        string Email { get; }
        string ProviderId { get; }
        string UserId { get; }
    }

    public sealed class Credential
    {
        internal Credential(string provider, string token) { Provider = provider; Token = token; }
        public string Provider { get; private set; }
        internal string Token { get; private set; }
    }

    public static class FacebookAuthProvider
    {
        public static Credential GetCredential(string accessToken) { return new Credential("facebook.com", accessToken); }
    }

    public static class GoogleAuthProvider
    {
        public static Credential GetCredential(string idToken, string accessToken) { return new Credential("google.com", idToken ?? accessToken); }
    }

    public sealed class UserProfile
    {
        public string DisplayName { get; set; }
    }

    class UserInfo : IUserInfo
    {
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public string ProviderId { get; set; }
        public string UserId { get; set; }
    }

    // One signed-in account; each FirebaseUser is a handle on it, and link/unlink answer a new handle, as
    // the SDK's proxies do.
    class Account
    {
        public string UserId, Email, DisplayName;
        public readonly List<IUserInfo> Providers = new List<IUserInfo>();
    }

    public sealed class FirebaseUser : IUserInfo, IDisposable
    {
        readonly FirebaseAuth auth;
        readonly Account account;

        internal FirebaseUser(FirebaseAuth auth, Account account) { this.auth = auth; this.account = account; }

        internal Account Account { get { return account; } }
        public string UserId { get { return account.UserId; } }
        public string Email { get { return account.Email; } }
        public string DisplayName { get { return account.DisplayName; } }
        public string ProviderId { get { return "firebase"; } }
        public bool IsEmailVerified { get { return false; } }
        public IEnumerable<IUserInfo> ProviderData { get { return account.Providers.ToArray(); } }

        internal static void AddProvider(Account account, Credential credential)
        {
            account.Providers.Add(new UserInfo { ProviderId = credential.Provider, UserId = FirebaseAuth.LocalId(credential.Provider, credential.Token) });
        }

        bool SignedIn { get { return auth.CurrentUser != null && auth.CurrentUser.account == account; } }

        public Task<string> TokenAsync(bool forceRefresh)
        {
            FirebaseApp.Log("TokenAsync " + UserId);
            if (!SignedIn) return FirebaseAuth.Fail<string>("user is signed out");
            return string.IsNullOrEmpty(FirebaseAuth.TestIdToken) ? FirebaseAuth.Fail<string>("no ID token") : Task.FromResult(FirebaseAuth.TestIdToken);
        }

        public Task<FirebaseUser> LinkWithCredentialAsync(Credential credential)
        {
            FirebaseApp.Log("LinkWithCredential " + credential.Provider + " to " + UserId);
            if (!SignedIn) return FirebaseAuth.Fail<FirebaseUser>("user is signed out");
            if (string.IsNullOrEmpty(credential.Token)) return FirebaseAuth.Fail<FirebaseUser>("invalid credential");
            foreach (IUserInfo info in account.Providers)
                if (info.ProviderId == credential.Provider) return FirebaseAuth.Fail<FirebaseUser>("provider already linked");
            AddProvider(account, credential);
            return auth.SignIn(account);
        }

        public Task<FirebaseUser> UnlinkAsync(string provider)
        {
            FirebaseApp.Log("Unlink " + provider + " from " + UserId);
            if (!SignedIn) return FirebaseAuth.Fail<FirebaseUser>("user is signed out");
            if (account.Providers.RemoveAll(info => info.ProviderId == provider) == 0) return FirebaseAuth.Fail<FirebaseUser>("no such provider");
            return auth.SignIn(account);
        }

        public Task UpdateEmailAsync(string email)
        {
            FirebaseApp.Log("UpdateEmail " + email);
            if (string.IsNullOrEmpty(email) || email.IndexOf('@') < 1) return FirebaseAuth.Fail<bool>("invalid email");
            account.Email = email;
            return Task.CompletedTask;
        }

        public Task UpdateUserProfileAsync(UserProfile profile)
        {
            FirebaseApp.Log("UpdateUserProfile " + profile.DisplayName);
            account.DisplayName = profile.DisplayName;
            return Task.CompletedTask;
        }

        public void Dispose() { }
    }

    public sealed class FirebaseAuth : IDisposable
    {
        static FirebaseAuth defaultInstance;
        FirebaseUser currentUser;

        public static FirebaseAuth DefaultInstance { get { return defaultInstance ?? (defaultInstance = new FirebaseAuth()); } }

        internal static string TestIdToken;
        /// <summary>Test hook: the ID token that FirebaseUser.TokenAsync answers (null: none).</summary>
        public static void TestSetIdToken(string token) { TestIdToken = token; }

        public FirebaseUser CurrentUser { get { return currentUser; } }
        public event EventHandler StateChanged;

        public Task<FirebaseUser> SignInWithCustomTokenAsync(string token)
        {
            FirebaseApp.Log("SignInWithCustomToken");
            string uid = CustomTokenUid(token);
            if (string.IsNullOrEmpty(uid)) return Fail<FirebaseUser>("invalid custom token");
            return SignIn(new Account { UserId = uid });
        }

        public Task<FirebaseUser> SignInWithCredentialAsync(Credential credential)
        {
            FirebaseApp.Log("SignInWithCredential " + credential.Provider);
            if (string.IsNullOrEmpty(credential.Token)) return Fail<FirebaseUser>("invalid credential");
            var account = new Account { UserId = LocalId(credential.Provider, credential.Token) };
            FirebaseUser.AddProvider(account, credential);
            return SignIn(account);
        }

        // Answers a new handle on the account; StateChanged is raised only when another account signs in.
        internal Task<FirebaseUser> SignIn(Account account)
        {
            bool changed = currentUser == null || currentUser.Account != account;
            var user = currentUser = new FirebaseUser(this, account);
            if (changed && StateChanged != null) StateChanged(this, EventArgs.Empty);
            return Task.FromResult(user);
        }

        public void Dispose() { if (defaultInstance == this) defaultInstance = null; }

        // A custom token is a JWT whose payload carries the user id as "uid"; any other text is taken as the uid.
        static string CustomTokenUid(string token)
        {
            if (string.IsNullOrEmpty(token)) return null;
            string[] parts = token.Split('.');
            if (parts.Length != 3) return token;
            try
            {
                string payload = parts[1].Replace('-', '+').Replace('_', '/');
                payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
                var claims = Json.Deserialize(Encoding.UTF8.GetString(Convert.FromBase64String(payload))) as Dictionary<string, object>;
                object uid;
                return claims != null && claims.TryGetValue("uid", out uid) && uid != null ? uid.ToString() : null;
            }
            catch (FormatException) { return null; }
        }

        internal static string LocalId(string provider, string token)
        {
            uint hash = 2166136261;
            foreach (char c in provider + ":" + token) hash = (hash ^ c) * 16777619;
            return provider.Split('.')[0] + "-" + hash.ToString("x8");
        }

        internal static Task<T> Fail<T>(string message)
        {
            FirebaseApp.Log("failed: " + message);
            return Task.FromException<T>(new FirebaseException(1, message));
        }
    }
}
