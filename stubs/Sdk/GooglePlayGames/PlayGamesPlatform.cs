// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames; not the plugin), with the types its
// in-tree fragments name: there is no Google account here, so sign-in fails unless a test's own
// TestSetIdToken call gives the signed-in player's ID token.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { Success = 1, SuccessWithStale = 2, LicenseCheckFailed = -1, InternalError = -2, NotAuthorized = -3, VersionUpdateRequired = -4, Timeout = -5 }
    public enum CommonStatusCodes { SuccessCached = -1, Success = 0, SignInRequired = 4, NetworkError = 7, InternalError = 8, Error = 13, Interrupted = 14, Timeout = 15, Canceled = 16 }
    public class PlayerStats { }

    public struct PlayGamesClientConfiguration
    {
        public bool IsRequestingIdToken { get; private set; }
        public bool IsRequestingEmail { get; private set; }
        public bool IsHidingPopups { get; private set; }

        public class Builder
        {
            bool idToken, email, hidePopups;
            public Builder RequestIdToken() { idToken = true; return this; }
            public Builder RequestEmail() { email = true; return this; }
            public Builder EnableHidePopups() { hidePopups = true; return this; }
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration { IsRequestingIdToken = idToken, IsRequestingEmail = email, IsHidingPopups = hidePopups };
            }
        }
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames
{
    public interface TokenClient { }

    public class PlayGamesLocalUser : ILocalUser
    {
        readonly PlayGamesPlatform platform;
        internal PlayGamesLocalUser(PlayGamesPlatform platform) { this.platform = platform; }

        public void Authenticate(Action<bool> callback) { Authenticate((ok, error) => callback(ok), false); }
        public void Authenticate(Action<bool, string> callback) { Authenticate(callback, false); }

        public void Authenticate(Action<bool, string> callback, bool silent)
        {
            authenticated = !string.IsNullOrEmpty(PlayGamesPlatform.TestIdToken);
            id = authenticated ? Firebase.Auth.FirebaseAuth.LocalId("g", PlayGamesPlatform.TestIdToken) : "0";
            if (PlayGamesPlatform.DebugLogEnabled) Debug.Log("[Play Games stand-in] authenticate: " + authenticated);
            if (callback != null) callback(authenticated, authenticated ? string.Empty : "not signed in to a Google account");
        }

        /// <summary>The signed-in player's ID token, when the configuration asked for one.</summary>
        public string GetIdToken()
        {
            return authenticated && platform.Configuration.IsRequestingIdToken ? PlayGamesPlatform.TestIdToken : null;
        }

        public void LoadFriends(Action<bool> callback) { if (callback != null) callback(false); }
        public IUserProfile[] friends { get { return new IUserProfile[0]; } }
        public bool authenticated { get; private set; }
        public bool underage { get { return false; } }
        public string userName { get { return string.Empty; } }
        public string id { get; private set; } = "0";
        public bool isFriend { get { return false; } }
        public UserState state { get { return authenticated ? UserState.Online : UserState.Offline; } }
        public Texture2D image { get { return null; } }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        internal static string TestIdToken;
        readonly PlayGamesLocalUser user;

        PlayGamesPlatform(PlayGamesClientConfiguration configuration) { Configuration = configuration; user = new PlayGamesLocalUser(this); }

        /// <summary>Test hook: the signed-in player's ID token (null: nobody can sign in).</summary>
        public static void TestSetIdToken(string idToken) { TestIdToken = idToken; }

        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform(new PlayGamesClientConfiguration())); } }
        internal PlayGamesClientConfiguration Configuration { get; private set; }
        public ILocalUser localUser { get { return user; } }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform(configuration); }
        public static PlayGamesPlatform Activate() { UnityEngine.Social.Active = Instance; return Instance; }
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class GoogleApiClient { }
    public class PendingResult<R> { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
}
