/*
 * Static front for the current social network: it holds one ISocialNetwork instance and forwards
 * each state query and operation to it. The instance starts as the undefined fallback, and
 * LinkWith replaces it. Calls made before linking reach the fallback, which throws for most
 * operations.
 */
using UnityEngine;

using System;

namespace App.Net
{
    public class SocialNetwork
    {
        public const string FACEBOOK = "facebook"; 
        public static bool IsFacebook
        {
            get
            {
                // Equals is called on the constant, so the undefined fallback, whose Id is null,
                // gives false instead of a null dereference.
                return FACEBOOK.Equals(instance.Id);
            }
        }

        public static string Id
        {
            get
            {
                return instance.Id;
            }
        }

        public static bool IsInitialized
        {
            get
            {
                return instance.IsInitialize;
            }
        }

        public static bool IsLogged
        {
            get
            {
                return instance.IsLogged;
            }
        }

        public static SocialNetworkUser Player
        {
            get
            {
                return instance.Player;
            }
        }

        private static Social.ISocialNetwork instance = new SocialUndefinedNetwork();

        /// <summary>
        /// Exposes the linked instance for members that this front does not forward, such as Token,
        /// RefreshToken and Configurate.
        /// </summary>
        public static Social.ISocialNetwork Current
        {
            get
            {
                return instance;
            }
        }

        public static void LinkWith(Social.ISocialNetwork social)
        {
            // Passing null restores the fallback rather than storing null, so the static members
            // always have an instance to call.
            instance = social ?? new SocialUndefinedNetwork();
        }

        public static CustomYieldInstruction Initialize()
        {
            return instance.Initialize();
        }

        public static void Update()
        {
            instance.Update();
        }

        public static void Friends(Social.SocialNetworkDelegate<Social.FriendsResult> result)
        {
            instance.FriendsList(result);
        }

        public static void FriendsInvite(Social.SocialNetworkDelegate<Social.FriendsResult> result)
        {
            instance.FriendsInvite(result);
        }

        public static void Login(Social.SocialNetworkDelegate<Social.LoginResult> result)
        {
            instance.Login(result);
        }

        public static void Logout(Social.SocialNetworkDelegate<Social.LogoutResult> result)
        {
            instance.Logout(result);
        }

        public static void UserInfo(string userId, Social.SocialNetworkDelegate<Social.UserInfoResult> callback = null)
        {
            instance.UserInfo(userId, callback);
        }

        public static SocialNetworkUser User(string userId, bool updateInfo = false)
        {
            return instance.User(userId, updateInfo);
        }
    }
}
