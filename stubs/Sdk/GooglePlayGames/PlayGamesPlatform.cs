// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames; not the plugin), with the types its
// in-tree fragments name: there is no Google account here, so sign-in fails.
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
        public class Builder
        {
            public Builder RequestIdToken() { return this; }
            public Builder RequestEmail() { return this; }
            public Builder EnableHidePopups() { return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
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
        public void Authenticate(Action<bool> callback) { Authenticate((ok, error) => callback(ok), false); }
        public void Authenticate(Action<bool, string> callback) { Authenticate(callback, false); }

        public void Authenticate(Action<bool, string> callback, bool silent)
        {
            if (PlayGamesPlatform.DebugLogEnabled) Debug.Log("[Play Games stand-in] authenticate: false");
            if (callback != null) callback(false, "not signed in to a Google account");
        }

        public string GetIdToken() { return null; }

        public void LoadFriends(Action<bool> callback) { if (callback != null) callback(false); }
        public IUserProfile[] friends { get { return new IUserProfile[0]; } }
        public bool authenticated { get { return false; } }
        public bool underage { get { return false; } }
        public string userName { get { return string.Empty; } }
        public string id { get { return "0"; } }
        public bool isFriend { get { return false; } }
        public UserState state { get { return UserState.Offline; } }
        public Texture2D image { get { return null; } }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }
        public ILocalUser localUser { get { return user; } }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform(); }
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
