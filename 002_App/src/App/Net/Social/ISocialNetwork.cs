/*
 * Social network client contract: configure, initialize, log in and out, refresh the token, fetch
 * and invite friends, and look up users, with results passed to typed callbacks.
 */
using UnityEngine;

namespace App.Net.Social
{
    /// <summary>
    /// Constrained to IResult, so every callback result exposes Error, Cancelled, RawResult and
    /// ResultDictionary.
    /// </summary>
    public delegate void SocialNetworkDelegate<T>(T result) where T : IResult;

    public interface ISocialNetwork
    {
        string         Id { get; }
        string         Token { get; }
        bool           IsInitialize { get; }
        bool           IsLogged { get; }

        void Configurate();

        /// <summary>
        /// Returns a Unity CustomYieldInstruction, so a coroutine can yield on it until it stops
        /// waiting.
        /// </summary>
        CustomYieldInstruction Initialize();

        void RefreshToken(SocialNetworkDelegate<TokenResult> callback);

        void Login(SocialNetworkDelegate<LoginResult> callback);

        void FriendsList(SocialNetworkDelegate<FriendsResult> result);

        void FriendsInvite(SocialNetworkDelegate<FriendsResult> result);

        void Logout(SocialNetworkDelegate<LogoutResult> callback);

        void Update();

        SocialNetworkUser Player { get; }

        SocialNetworkUser User(string userId, bool updateInfo = false);

        void UserInfo(string userId, SocialNetworkDelegate<UserInfoResult> callback);
    }
}
