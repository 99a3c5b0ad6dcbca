/*
 * Wraps the Facebook SDK behind the social-network interface: login, logout, friend listing, app
 * invites, and fetching each user's profile and avatar. Pending callers are kept on stacks that
 * are emptied when the SDK answers, so callers of the same operation share one result, newest
 * first. Users are cached by id. Profile refreshes are queued and handled one at a time by Update,
 * which must be called repeatedly while logged in: first a Graph request for name and picture,
 * then a texture download. Configurate must run before the other members, since it creates every
 * collection and the Player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using App.Game;
using Facebook.MiniJSON;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace App.Net.Social
{
    public class SocialFacebookNetwork : ISocialNetwork, IDisposable
    {
        /// <summary>
        /// Login callbacks waiting for the SDK. All of them are popped when a result arrives, and
        /// Dispose answers any that remain with Cancelled.
        /// </summary>
        private Stack<SocialNetworkDelegate<LoginResult>> loginCallbacks = null;
        private Stack<SocialNetworkDelegate<FriendsResult>> friendsCallbacks = null;
        private Stack<SocialNetworkDelegate<FriendsResult>> friendsInviteCallbacks = null;
        /// <summary>
        /// The user whose profile is being fetched. While it is non-null, Update starts no new
        /// fetch.
        /// </summary>
        private SocialNetworkUser userCurrent = null;
        /// <summary>
        /// Users waiting for a profile fetch. Being a stack, the most recently queued user is
        /// fetched first.
        /// </summary>
        private Stack<SocialNetworkUser> usersUpdate = null;
        /// <summary>
        /// Cache of every user seen, keyed by Facebook user id. It holds friends, and the player
        /// once PlayerInit has run.
        /// </summary>
        public Dictionary<string, SocialNetworkUser> users = null;
        private UnityWebRequest userCurrentAvatarWebRequest = null;

        public SocialFacebookNetwork() { }

        // ISocialNetwork Interface
        public string Id
        {
            get
            {
                return "facebook";
            }
        }
        public bool IsInitialize
        {
            get { return FB.IsInitialized; }
        }
        public bool IsLogged
        {
            get { return FB.IsLoggedIn; }
        }
        /// <summary>
        /// Reads Player, so it throws before Configurate has created it.
        /// </summary>
        public string UserId
        {
            get { return this.Player.Id; }
        }
        private List<string> Permissions { get; set; }
        public SocialNetworkUser Player { get; set; }
        public string Token
        {
            get
            {
                return AccessToken.CurrentAccessToken == null ? null : AccessToken.CurrentAccessToken.TokenString;
            }
        }

        public void Configurate()
        {
            // The capacities 10 and 50 are only starting sizes; the collections grow beyond them.
            this.Permissions = new List<string>() { "public_profile", "email", "user_friends" };
            this.loginCallbacks = new Stack<SocialNetworkDelegate<LoginResult>>(10);
            this.friendsCallbacks = new Stack<SocialNetworkDelegate<FriendsResult>>(10);
            this.friendsInviteCallbacks = new Stack<SocialNetworkDelegate<FriendsResult>>(10);
            this.Player = new SocialNetworkUser() { IsPlayer = true };
            this.users = new Dictionary<string, SocialNetworkUser>(50);
            this.usersUpdate = new Stack<SocialNetworkUser>(10);
        }

        public void Login(SocialNetworkDelegate<LoginResult> callback)
        {
            // Already logged in: the callback runs synchronously with the cached player data, and
            // no SDK call is made.
            if (FB.IsLoggedIn == true)
            {
                callback(new LoginResult() { IsLogged = true, SocialId = this.Id, UserAvatarUrl = this.Player.AvatarUrl, UserId = this.Player.Id });
                return;
            }

            loginCallbacks.Push(callback);
            FB.LogInWithReadPermissions(this.Permissions, this.OnLogin);
        }

        public void Logout(SocialNetworkDelegate<LogoutResult> callback)
        {
            // The callback runs before the SDK logout and always reports IsLogged false. If a
            // session exists, Dispose then empties the cache and answers pending login and friends
            // callbacks with Cancelled.
            LogoutResult result = new LogoutResult() { SocialId = this.Id, IsLogged = false };
            callback(result);

            if (FB.IsLoggedIn)
            {
                FB.LogOut();
                Dispose();
            }
        }

        private void OnLogin(ILoginResult login)
        {
            // IsLogged comes from the SDK state, not from the result object. A null result leaves
            // Error unset and Cancelled false.
            LoginResult result = new LoginResult() { SocialId = this.Id, Cancelled = false, IsLogged = FB.IsLoggedIn };
            if(login != null)
            {
                result.Error = login.Error;
                result.Cancelled = login.Cancelled;                
            }

            if(result.IsCompletedSuccess == true)
            {
                // On the first success, PlayerInit takes the id and avatar path from the access
                // token, so UserId is filled in on the result.
                this.PlayerInit();
                result.UserAvatarUrl = Player.AvatarUrl;
                result.UserId = this.UserId;
            }

            // Every waiting caller gets the same result object.
            while(loginCallbacks.Count > 0)
            {
                loginCallbacks.Pop()(result);
            }
        }

        private void PlayerInit()
        {
            // Fills Player only while its id is empty and a token exists. It takes the id from the
            // token, caches the player and queues a profile fetch, so later calls do nothing.
            if (string.IsNullOrEmpty(Player.Id) == true && AccessToken.CurrentAccessToken != null)
            {
                string userId = AccessToken.CurrentAccessToken.UserId;

                Player.Id = userId;
                Player.AvatarUrl = this.AvatarURLByUserId(userId);
                Player.IsUpdated = null;
                users.Add(Player.Id, Player);

                UserInfoUpdate(Player);
            }
        }

        public void FriendsList(SocialNetworkDelegate<FriendsResult> callback)
        {
            friendsCallbacks.Push(callback);

            if(FB.IsLoggedIn)
            {
                // Asks the Graph API for up to 100 friends with name and picture. Without a login
                // the handler runs at once with null, so callers get an error result
                // synchronously.
                FB.API("/me?fields=id,friends.limit(100).fields(name,picture)", HttpMethod.GET, this.OnFriendsListResult);
            }
            else
            {
                OnFriendsListResult(null);
            }
        }

        public void FriendsInvite(SocialNetworkDelegate<FriendsResult> callback)
        {
            // When not logged in, the invite callbacks are answered synchronously, with the error
            // text for a null result.
            friendsInviteCallbacks.Push(callback);
            if (FB.IsLoggedIn)
            {
                string link = "https://fb.me/APP_INVITE_LINK_ID";
                FB.Mobile.AppInvite(new Uri(link), null, OnFriendsInviteResult);
            }
            else
            {
                OnFriendsInviteResult(null);
            }
        }

        private void OnFriendsInviteResult(IAppInviteResult result)
        {
            FriendsResult friendsResult = new FriendsResult() { SocialId = Id, Cancelled = false, UserId = UserId };
            if (result != null)
            {
                friendsResult.Cancelled = result.Cancelled;
                friendsResult.Error = result.Error;
                friendsResult.RawResult = result.RawResult;
            }
            else
            {
                friendsResult.Error = "result is null";
            }

            // friends invite send callbacks
            while (friendsInviteCallbacks.Count > 0)
            {
                friendsInviteCallbacks.Pop()(friendsResult);
            }
        }

        private void OnFriendsListResult(IGraphResult result)
        {
            FriendsResult friendsResult = new FriendsResult() { SocialId = Id, Cancelled = false, UserId = UserId };
            if (result != null)
            {
                friendsResult.Cancelled = result.Cancelled;
                friendsResult.Error = result.Error;
                friendsResult.RawResult = result.RawResult;
            }
            else
            {
                friendsResult.Error = "result is null";
            }

            // Each id under friends.data is marked IsFriend in the cache, with entries created as
            // needed, and IsUpdated is set to null. Friends is a lazy filter over the whole cache,
            // so it reflects the cache when it is enumerated, not when the callback ran.
            if (friendsResult.IsCompletedSuccess == true)
            {
                var dict = Json.Deserialize(friendsResult.RawResult) as Dictionary<string, object>;

                object friendsObject;
                if (dict != null && dict.TryGetValue("friends", out friendsObject))
                {
                    // Expects friends to be an object with a data list. Entries that are not
                    // dictionaries are skipped, and each id is read as text.
                    var friends = (List<object>)((Dictionary<string, object>)friendsObject)["data"];
                    foreach (var dic in friends)
                    {
                        var friendsData = dic as Dictionary<string, object>;
                        if (friendsData == null)
                            continue;

                        string friendId = friendsData["id"].ToString();
                        var user = this.User(friendId);
                        user.IsFriend = true;
                        user.IsUpdated = null;
                    }

                }
                else
                {
                    Debug.LogWarning("[SocialNetworkFacebook] friends block is empty");
                }

                friendsResult.Friends = users.Where((KeyValuePair<string, SocialNetworkUser> entry) =>
                {
                    return entry.Value.IsFriend;
                });
            }

            // friends send callbacks
            while (friendsCallbacks.Count > 0)
            {
                friendsCallbacks.Pop()(friendsResult);
            }
        }

        /// <summary>
        /// Calls PlayerInit first, then returns the cached user or creates one with an avatar path
        /// and an empty name. A null or empty id logs an error and returns null. A fetch is queued
        /// only when updateInfo is true.
        /// </summary>
        public SocialNetworkUser User(string userId, bool updateInfo = false)
        {
            this.PlayerInit();

            if (string.IsNullOrEmpty(userId) == true)
            {
                Debug.LogError("[SocialFacebookNetwork] cannot get social user id is not correct");
                return null;
            }

            SocialNetworkUser user = null;

            if (users.ContainsKey(userId) == false)
            {
                // Example: user id 123 gets the AvatarUrl /123/picture, and IsUpdated stays null
                // until a fetch is queued.
                user = new SocialNetworkUser() { Id = userId, AvatarUrl = this.AvatarURLByUserId(userId), IsUpdated = null, IsFriend = false, Name = string.Empty };
                users.Add(userId, user);
            }
            else
            {
                user = users[userId];
            }

            if (updateInfo == true)
            {
                this.UserInfoUpdate(user);
            }

            return user;
        }

        public void UserInfo(string userId, SocialNetworkDelegate<UserInfoResult> callback = null)
        {
            // An unknown or empty id gives an error result naming the id and the login state,
            // passed to the callback if there is one.
            SocialNetworkUser user = this.User(userId);

            if(user == null)
            {
                UserInfoResult result = new UserInfoResult() { SocialId = this.Id };
                result.Error += "\ncant get user by id " + userId + " player is logged " + FB.IsLoggedIn;
                if (callback != null)
                {
                    callback(result);
                }

                return;
            }

            if (callback != null)
            {
                user.Callbacks.Push(callback);
            }

            // A user already marked updated has CompleteUpdate called at once with no error. Any
            // other user has the callback pushed onto it and is queued for a fetch.
            if (user.IsUpdated == true)
            {
                user.CompleteUpdate(Id, string.Empty, false);
            }
            else
            {
                this.UserInfoUpdate(user);
            }
        }

        private void UserInfoUpdate(SocialNetworkUser user)
        {
            // A user that is mid-fetch is not queued again. Any other user is marked not updated
            // and pushed onto the fetch queue.
            if(user.Updating == true)
            {
                return;
            }

            user.IsUpdated = false;
            usersUpdate.Push(user);
        }

        /// <summary>
        /// Graph callback for userCurrent. A null result counts as an error. On error or cancel the
        /// user's update is completed with that error, and the slot is freed for the next queued
        /// user.
        /// </summary>
        private void UserCurrentDataUpdate(IGraphResult result)
        {
            bool cancelled = result == null ? false : result.Cancelled;
            string error = result == null ? "result is empty" : result.Error;

            if (string.IsNullOrEmpty(error) == true && cancelled == false)
            {
                var dict = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
                userCurrent.Name = dict["name"].ToString();

                // The storage URL is read from picture.data.url. The texture download is built
                // from the Graph host prefix plus the relative AvatarUrl, for example
                // /123/picture, and Update polls it until it is done.
                var dictPictureDict = dict["picture"] as Dictionary<string, object>;
                userCurrent.AvatarStorageUrl = (
                    (Dictionary<string, object>)dictPictureDict["data"]) [
                    "url"].ToString();

                // текстура.
                userCurrentAvatarWebRequest = UnityWebRequest.GetTexture("http://graph.facebook.com" + userCurrent.AvatarUrl);
                userCurrentAvatarWebRequest.Send();
            }
            else
            {
                userCurrent.CompleteUpdate(Id, error, cancelled);
                this.userCurrent = null;
            }
        }

        /// <summary>
        /// Does nothing while logged out, so queued users wait for a login. Each call starts at
        /// most one fetch and finishes at most one download.
        /// </summary>
        public void Update()
        {
            if (FB.IsLoggedIn == false)
            {
                return;
            }

            // FETCH AVATAR
            if (userCurrent == null && usersUpdate.Count > 0)
            {
                userCurrent = usersUpdate.Pop();
                var name = string.Format("/{0}?fields=id,name,picture", userCurrent.Id);
                FB.API(name, HttpMethod.GET, this.UserCurrentDataUpdate);
            }

            if (userCurrent != null && userCurrentAvatarWebRequest != null && userCurrentAvatarWebRequest.isDone == true)
            {
                // If the download fails, the error is only logged. The user is still marked
                // updated and completed with no error, and the slot is then cleared.
                if (userCurrentAvatarWebRequest.isError == false)
                {
                    // текстура
                    userCurrent.Image = ((DownloadHandlerTexture)userCurrentAvatarWebRequest.downloadHandler).texture;
                }
                else
                {
                    Debug.Log(userCurrentAvatarWebRequest.error);
                }
                userCurrentAvatarWebRequest.Dispose();
                userCurrentAvatarWebRequest = null;

                userCurrent.IsUpdated = true;
                userCurrent.CompleteUpdate(Id, string.Empty, false);
                userCurrent = null;
            }
        }

        public CustomYieldInstruction Initialize()
        {
            FacebookInitializeYield yield = new FacebookInitializeYield();
            // After the SDK initialises successfully with an existing login, the player is filled
            // in from the stored token.
            yield.onCompleted += (bool success) =>
            {
                if (success == true)
                {
                    if (this.IsLogged == true)
                    {
                        this.PlayerInit();
                    }
                }
            };
            return yield;
        }

        /// <summary>
        /// Optional parts are appended as "?g" followed by each "&amp;key=value". Example: id 42
        /// with width 50 and type square gives /42/picture?g&amp;width=50&amp;type=square. With no
        /// options the result is just /42/picture. Every call here passes only the id.
        /// </summary>
        private string AvatarURLByUserId(string userId, int? width = null, int? height = null, string type = null)
        {
            string url = string.Format("/{0}/picture", userId);

            string options = width.HasValue == true ? "&width=" + width : string.Empty;
            options += height.HasValue == true ? "&height=" + height : string.Empty;
            options += type != null ? "&type=" + type : string.Empty;

            if (options != string.Empty)
            {
                url += "?g" + options;
            }

            return url;
        }

        /// <summary>
        /// Releases the download, empties the fetch queue and the user cache, and disposes each
        /// cached user. Pending login and friends callbacks receive a Cancelled result with no
        /// social id and are then cleared. Each collection is null-checked, so this also runs
        /// before Configurate.
        /// </summary>
        public void Dispose()
        {
            if (userCurrentAvatarWebRequest != null)
            {
                userCurrentAvatarWebRequest.Dispose();
                userCurrentAvatarWebRequest = null;
            }

            if (usersUpdate != null)
            {
                usersUpdate.Clear();
            }
            userCurrent = null;

            if (users != null)
            {
                foreach (var entry in users)
                {
                    entry.Value.Dispose();
                }
                users.Clear();
            }            

            if (loginCallbacks != null)
            {
                var result = new LoginResult() { Cancelled = true };
                foreach (var callback in loginCallbacks)
                {
                    callback(result);
                }
                loginCallbacks.Clear();
            }

            if (friendsCallbacks != null)
            {
                var result = new FriendsResult() { Cancelled = true };
                foreach (var callback in friendsCallbacks)
                {
                    callback(result);
                }
                friendsCallbacks.Clear();
            }
        }
    }
}
