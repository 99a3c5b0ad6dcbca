/*
 * Fallback network that SocialNetwork uses when no real network is linked. Its state properties
 * keep their defaults, Update does nothing and Initialize returns null. Every other operation
 * throws NotImplementedException, so callers must check which network is linked before logging in
 * or querying users.
 */
using System;
using UnityEngine;

namespace App.Net
{
    public class SocialUndefinedNetwork : Social.ISocialNetwork
    {

        public string Id { get; private set; }
        public string Token { get; private set; }

        public bool IsInitialize { get; private set; }
        public bool IsLogged { get; private set; }

        public void Configurate()
        {
            throw new NotImplementedException();
        }

        public CustomYieldInstruction Initialize()
        {
            // If a coroutine yields this null, it waits one frame and then continues, so
            // initializing with no network linked finishes without an error.
            return null;
        }

        public void RefreshToken(Social.SocialNetworkDelegate<Social.TokenResult> callback)
        {
            throw new NotImplementedException();
        }

        public void Login(Social.SocialNetworkDelegate<Social.LoginResult> callback)
        {
            throw new NotImplementedException();
        }

        public void FriendsList(Social.SocialNetworkDelegate<Social.FriendsResult> result)
        {
            throw new NotImplementedException();
        }

        public void FriendsInvite(Social.SocialNetworkDelegate<Social.FriendsResult> result)
        {
            throw new NotImplementedException();
        }

        public void Logout(Social.SocialNetworkDelegate<Social.LogoutResult> callback)
        {
            throw new NotImplementedException();
        }

        public void Update()
        {
        }

        /// <summary>
        /// Stays null, so SocialNetwork.Player returns null while this network is linked.
        /// </summary>
        public SocialNetworkUser Player { get; private set; }

        public SocialNetworkUser User(string userId, bool updateInfo = false)
        {
            throw new NotImplementedException();
        }

        public void UserInfo(string userId, Social.SocialNetworkDelegate<Social.UserInfoResult> callback)
        {
            throw new NotImplementedException();
        }
    }

}
