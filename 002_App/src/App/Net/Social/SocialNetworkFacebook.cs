/*
 * Implements the social network interface on the Facebook Unity SDK. Login, token refresh, friends
 * list and invite requests push their callback on a stack for that kind of request and start an
 * SDK call. The SDK callback builds one result and pops every callback that is waiting. Users are
 * cached by id, and profile fetches are queued so that Update runs at most one Graph request and
 * avatar download at a time. Configurate must run before the other members because it creates the
 * stacks, the cache and Player, and Dispose answers pending callbacks with a cancelled result.
 */
using UnityEngine.Networking;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook.MiniJSON;
using Facebook.Unity;

namespace App.Net.Social
{
    public class SocialNetworkFacebook : ISocialNetwork, IDisposable
    {
        public string Id
        {
            get { return SocialNetwork.FACEBOOK; }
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
        /// Each stack collects callbacks that arrive while a request of that kind is pending; the
        /// matching SDK callback answers all of them with one shared result.
        /// </summary>
        private Stack<SocialNetworkDelegate<LoginResult>> loginCallbacks;
        private Stack<SocialNetworkDelegate<FriendsResult>> friendsCallbacks;
        private Stack<SocialNetworkDelegate<FriendsResult>> friendsInviteCallbacks;
        private Stack<SocialNetworkDelegate<TokenResult>> tokensCallbacks;

        /// <summary>
        /// Requires Configurate to have run, since Player is created there; the value is an empty
        /// string until PlayerInit fills it.
        /// </summary>
        public string UserId
        {
            get { return Player.Id; }
        }

        private List<string> Permissions { get; set; }

        public SocialNetworkUser Player { get; set; }

        public string Token
        {
            get
            {
                return AccessToken.CurrentAccessToken != null ? AccessToken.CurrentAccessToken.TokenString : null;
            }
        }

        /// <summary>
        /// The user whose profile fetch is in flight, or null when none is; Update starts a new
        /// fetch only while this is null.
        /// </summary>
        private SocialNetworkUser userCurrent;
        private Stack<SocialNetworkUser> usersUpdate;
        /// <summary>
        /// Cache of every user seen so far, keyed by id; PlayerInit adds Player to it.
        /// </summary>
        public Dictionary<string, SocialNetworkUser> users;

        private UnityWebRequest userCurrentAvatarWebRequest;

        private static void log(string msg, params object[] args)
        {
            // Formats only when arguments are given, so a message containing braces that is logged
            // without arguments is passed through unchanged.
            if (args != null && args.Length > 0)
            {
                msg = string.Format(msg, args);
            }
            Debug.LogFormat("{0}-{1}: {2}", "[FACEBOOK_DEBUG]".ToStylize(Color.magenta), Time.realtimeSinceStartup, msg.ToStylize(Color.yellow));
        }

        public void Configurate()
        {
            Permissions = new List<string>()
            {
                "public_profile",   
                "email",
                "user_friends"
            };


            loginCallbacks = new Stack<SocialNetworkDelegate<LoginResult>>(10);
            friendsCallbacks = new Stack<SocialNetworkDelegate<FriendsResult>>(10);
            friendsInviteCallbacks = new Stack<SocialNetworkDelegate<FriendsResult>>(10);
            tokensCallbacks = new Stack<SocialNetworkDelegate<TokenResult>>(10);

            // Player is created once with an empty Id and is reused across logouts; PlayerInit
            // fills it after login.
            Player = new SocialNetworkUser() { IsPlayer = true };

            users = new Dictionary<string, SocialNetworkUser>(50);
            usersUpdate = new Stack<SocialNetworkUser>(10);
        }

        public void RefreshToken(SocialNetworkDelegate<TokenResult> callback)
        {
            // The callback is queued before the refresh starts, so a response that arrives
            // synchronously still finds it.
            tokensCallbacks.Push(callback);
            FB.Mobile.RefreshCurrentAccessToken(RefreshCallback);
        }

        private void RefreshCallback(IAccessTokenRefreshResult result)
        {
            TokenResult tokenResult = new TokenResult();
            // When no one is logged in, the result keeps IsLogged false and a null token, so
            // IsCompletedSuccess is false.
            if (FB.IsLoggedIn)
            {
                tokenResult.IsLogged = true;
                tokenResult.Token = result != null && result.AccessToken != null ? result.AccessToken.TokenString : null;
            }

            while (tokensCallbacks.Count > 0)
                tokensCallbacks.Pop().Invoke(tokenResult);
        }

        public void Login(SocialNetworkDelegate<LoginResult> callback)
        {
            log("Login");
            // Already logged in: the callback is answered at once from the cached Player, with no
            // SDK call and nothing queued.
            if (FB.IsLoggedIn)
            {
                callback.Invoke(new LoginResult()
                {
                    IsLogged = true,
                    SocialId = this.Id,
                    UserAvatarUrl = Player.AvatarUrl,
                    UserId = Player.Id
                });
                return;
            }

            loginCallbacks.Push(callback);
            FB.LogInWithReadPermissions(Permissions, OnLogin);
        }

        public void Logout(SocialNetworkDelegate<LogoutResult> callback)
        {
            log("Logout");
            LogoutResult logoutResult = new LogoutResult()
            {
                SocialId = Id,
                IsLogged = false
            };

            // The callback is told the logout succeeded before the SDK logout runs, even when no
            // one was logged in.
            callback.Invoke(logoutResult);

            if (FB.IsLoggedIn)
            {
                FB.LogOut();
                // Dispose empties the user cache and resets Player's Id, so the next login runs
                // PlayerInit again.
                Dispose();
            }
        }

        
        private void OnLogin(ILoginResult login)
        {

            log("OnLogin:  FB.IsLoggedIn " + FB.IsLoggedIn);
            // IsLogged comes from the SDK's state rather than from the login payload.
            LoginResult loginResult = new LoginResult()
            {
                SocialId = Id,
                Cancelled = false,
                IsLogged = FB.IsLoggedIn
            };

            if (login != null)
            {
                log("login.Cancelled: " + login.Cancelled + " login.Error," + login.Error);
                loginResult.Error = login.Error;
                loginResult.Cancelled = login.Cancelled;
            }
            else
            {
                log("login data is null");
            }

            // PlayerInit runs first so that the avatar path and user id copied into the result are
            // already filled.
            if (loginResult.IsCompletedSuccess)
            {
                PlayerInit();
                loginResult.UserAvatarUrl = Player.AvatarUrl;
                loginResult.UserId = UserId;
            }

            while (loginCallbacks.Count > 0)
                loginCallbacks.Pop().Invoke(loginResult);
        }

        /// <summary>
        /// Runs only once per session: a non-empty Player.Id skips it until Dispose resets
        /// Player.Id.
        /// </summary>
        private void PlayerInit()
        {
            // The user id comes from the SDK's current access token; without a token the player
            // stays empty and a later call tries again.
            if (string.IsNullOrEmpty(Player.Id) && AccessToken.CurrentAccessToken != null)
            {
                string id = AccessToken.CurrentAccessToken.UserId;
                Player.Id = id;
                Player.AvatarUrl = AvatarURLByUserId(id);
                // A null IsUpdated makes Updating false, so the UserInfoUpdate call below queues
                // the player's first profile fetch.
                Player.IsUpdated = null;
                // Dictionary.Add throws on a duplicate key; the empty-Id check above keeps the
                // player from being added twice within a session.
                users.Add(Player.Id, Player);
                UserInfoUpdate(Player);
            }
        }

        public void FriendsList(SocialNetworkDelegate<FriendsResult> callback)
        {
            friendsCallbacks.Push(callback);
            if (FB.IsLoggedIn)
            {
                // A single Graph request for the player's friends, at most 100 of them, each with
                // name and picture.
                FB.API("/me?fields=id,friends.limit(100).fields(name,picture)", HttpMethod.GET, OnFriendsListResult);
            }
            else
            {
                // Not logged in: the same handler runs with a null result, which records an error
                // and issues no request.
                OnFriendsListResult(null);
            }
        }

        public void FriendsInvite(SocialNetworkDelegate<FriendsResult> callback)
        {
            friendsInviteCallbacks.Push(callback);
            if (FB.IsLoggedIn)
            {
                var url = "https://fb.me/APP_LINK_ID";
                url = "https://fb.me/APP_LINK_ID";
                FB.Mobile.AppInvite(new Uri(url), null, OnFriendsInviteResult);
            }
            else
            {
                OnFriendsInviteResult(null);
            }

        }

        private void OnFriendsInviteResult(IAppInviteResult result)
        {
            FriendsResult friendsResult = new FriendsResult()
            {
                SocialId = Id,
                Cancelled = false,
                UserId = UserId
            };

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

            while (friendsInviteCallbacks.Count > 0)
                friendsInviteCallbacks.Pop().Invoke(friendsResult);
        }

        private void OnFriendsListResult(IGraphResult result)
        {
            FriendsResult friendsResult = new FriendsResult()
            {
                SocialId = Id,
                Cancelled = false,
                UserId = UserId
            };

            if (result != null)
            {
                friendsResult.Cancelled = result.Cancelled;
                friendsResult.Error = result.Error;
                friendsResult.RawResult = result.RawResult;
            }
            else
            {
                // A null result comes from the not-logged-in path and is reported as an error.
                friendsResult.Error = "result is null";
            }

            if (friendsResult.IsCompletedSuccess)
            {
                // Expected shape: an object whose friends object holds a data array of entries
                // with an id; entries that are not objects are skipped.
                var data = Json.Deserialize(friendsResult.RawResult) as Dictionary<string, object>;

                object dataFriends;
                if (data != null && data.TryGetValue("friends", out dataFriends))
                {
                    var fData = (List<object>)((Dictionary<string, object>)dataFriends)["data"];
                    foreach (var friend in fData)
                    {
                        var f = friend as Dictionary<string, object>;
                        if (f != null)
                        {
                            var id = f["id"].ToString();

                            // User() adds unknown ids to the cache, so every friend ends up in
                            // users, flagged as a friend and with IsUpdated null so that a later
                            // UserInfo call fetches its profile.
                            var friendUser = User(id);
                            friendUser.IsFriend = true;
                            friendUser.IsUpdated = null;
                        }
                    }
                }
                else
                {
                    Debug.LogWarning("[SocialNetworkFacebook] friends block is empty");
                }

                // A deferred LINQ query over the live cache, evaluated only when enumerated, so it
                // reflects users added or cleared after this result was sent, including friends
                // flagged by earlier calls.
                friendsResult.Friends = users.Where(entry => entry.Value.IsFriend);
            }

            while (friendsCallbacks.Count > 0)
                friendsCallbacks.Pop().Invoke(friendsResult);
        }

        public SocialNetworkUser User(string userId, bool updateInfo = false)
        {
            // PlayerInit runs first so that the player's own entry is in the cache before any
            // lookup; once the player has an id it does nothing.
            PlayerInit();

            // A null or empty id is logged and returns null; UserInfo turns that into an error
            // result.
            if (string.IsNullOrEmpty(userId))
            {
                Debug.LogError("[SocialFacebookNetwork] cannot get social user id is not correct");
                return null;
            }


            SocialNetworkUser user = null;
            if (!users.ContainsKey(userId))
            {
                user = new SocialNetworkUser()
                {
                    Id = userId,
                    AvatarUrl = AvatarURLByUserId(userId),
                    IsUpdated = null,
                    IsFriend = false,
                    Name = string.Empty
                };

                users.Add(userId, user);
            }
            else
            {
                user = users[userId];
            }

            if (updateInfo) 
                UserInfoUpdate(user);

            return user;
        }


        public void UserInfo(string userId, SocialNetworkDelegate<UserInfoResult> callback = null)
        {
            // The comparison with this constant plus the null check means only a user whose fetch
            // has completed (IsUpdated true) is answered at once.
            const bool res = true;
            SocialNetworkUser user = User(userId);
            if (user == null)
            {
                UserInfoResult result = new UserInfoResult()
                {
                    SocialId = Id
                };

                result.Error += "\ncant get user by id " + userId + " player is logged " + FB.IsLoggedIn;
                if (callback != null)
                    callback.Invoke(result);


                return;
            }

            // The callback waits on the user rather than on the network, so the CompleteUpdate
            // that ends that user's fetch answers it.
            if (callback != null)
                user.Callbacks.Push(callback);

            if(user.IsUpdated.GetValueOrDefault() == res && user.IsUpdated != null)
            {
                user.CompleteUpdate(Id);
                return;
            }

            // The user is not fetched yet, or the last fetch failed, so a fetch is queued; if one
            // is already pending, UserInfoUpdate returns early and the pushed callback waits for
            // that fetch.
            UserInfoUpdate(user);
        }

        private void UserInfoUpdate(SocialNetworkUser user)
        {
            // Prevents queuing the same user twice while its fetch is pending (IsUpdated false).
            if (user.Updating)
                return;

            // The user is marked pending before it enters the queue, which Update takes last-in
            // first-out, one user at a time.
            user.IsUpdated = false;
            usersUpdate.Push(user);
        }

        private void UserCurrentDataUpdate(IGraphResult result)
        {
            // The fetch may have been dropped by Dispose while the request was in flight.
            if (userCurrent == null)
                return;

            var cancelled = result == null ? false : result.Cancelled;
            var error = result == null ? "result is empty" : result.Error;
            if (string.IsNullOrEmpty(error) && !cancelled)
            {
                var data = Json.Deserialize(result.RawResult) as Dictionary<string, object>;

                userCurrent.Name = data["name"].ToString();
                var pictureData = data["picture"] as Dictionary<string, object>;
                userCurrent.AvatarStorageUrl = ((Dictionary<string, object>)pictureData["data"])["url"].ToString();

                // The avatar request is only started here; Update polls it and completes the user
                // when it is done, and until then userCurrent stays set and blocks new fetches.
                userCurrentAvatarWebRequest = UnityWebRequest.GetTexture("http://graph.facebook.com" + userCurrent.AvatarUrl);
                userCurrentAvatarWebRequest.Send();
            }
            else
            {
                // On failure IsUpdated returns to null, so a later UserInfoUpdate call for this
                // user fetches it again.
                userCurrent.IsUpdated = null;
                // Callbacks receive the error text and the cancelled flag, and clearing
                // userCurrent lets the next queued user be fetched.
                userCurrent.CompleteUpdate(Id, error, cancelled);
                userCurrent = null;
            }
        }

        public void Update()
        {
            // Nothing is fetched while logged out; queued users wait until a login.
            if (!FB.IsLoggedIn)
                return;

            // At most one Graph request is in flight: a new one starts only after the previous
            // user has been completed and cleared.
            if (userCurrent == null && usersUpdate.Count > 0)
            {
                userCurrent = usersUpdate.Pop();
                // For user id 123 the query is /123?fields=id,name,picture.
                var q = string.Format("/{0}?fields=id,name,picture", userCurrent.Id);
                FB.API(q, HttpMethod.GET, UserCurrentDataUpdate);
            }

            if (userCurrent != null && userCurrentAvatarWebRequest != null)
            {
                if(userCurrentAvatarWebRequest.isDone)
                {
                    // A failed download is only logged; the user still completes with IsUpdated
                    // true and its image unchanged.
                    if(!userCurrentAvatarWebRequest.isError)
                    {
                        userCurrent.Image = ((DownloadHandlerTexture)userCurrentAvatarWebRequest.downloadHandler).texture;
                    }
                    else
                    {
                        Debug.Log(userCurrentAvatarWebRequest.error);
                    }

                    // The request is disposed and cleared before the user completes, so a callback
                    // that queues another fetch has it started on the next Update.
                    userCurrentAvatarWebRequest.Dispose();
                    userCurrentAvatarWebRequest = null;


                    userCurrent.IsUpdated = true;
                    userCurrent.CompleteUpdate(Id);
                    userCurrent = null;
                }
            }

        }

        public CustomYieldInstruction Initialize()
        {
            // Wraps the SDK's initialization in a yield instruction; if it succeeds with a session
            // already logged in, the player is filled in from the current token.
            var y = new FacebookInitializeYield();
            y.onCompleted += (success) =>
            {
                if(success && IsLogged)
                {
                    PlayerInit();
                }
            };
            return y;
        }

        /// <summary>
        /// Builds a Graph path, not a full URL: user 42 with no size gives /42/picture, and with
        /// width 50 it gives /42/picture?g&amp;width=50.
        /// </summary>
        private string AvatarURLByUserId(string userId, int? width = null, int? height = null, string type = null)
        {
            string url = string.Format("/{0}/picture", userId);

            var query = width.HasValue ? "&width=" + width : string.Empty;
            query += height.HasValue ? "&height=" + height : string.Empty;
            query += type != null ? "&type=" + type : string.Empty;
            if (query != string.Empty)
                url += "?g" + query;

            return url;
        }

        public void Dispose()
        {
            // Pending downloads and queued fetches are dropped first, then cached users are reset,
            // then waiting callbacks are answered with Cancelled true.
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

            if(users != null)
            {
                // Each user's Dispose answers its own waiting UserInfo callbacks with a cancelled
                // result; Player keeps its onUpdate subscribers because it is flagged IsPlayer.
                foreach(var us in users)
                {
                    us.Value.Dispose();
                }
                users.Clear();
            }

            if(loginCallbacks != null)
            {
                LoginResult resultLogin = new LoginResult()
                {
                    Cancelled = true
                };

                // Enumerating a stack yields the newest callback first; foreach does not pop, so
                // Clear empties the stack afterwards.
                foreach (var d in loginCallbacks)
                {
                    d.Invoke(resultLogin);
                }

                loginCallbacks.Clear();
            }

            if (tokensCallbacks != null)
            {
                TokenResult resultLogin = new TokenResult()
                {
                    Cancelled = true
                };

                foreach (var d in tokensCallbacks)
                {
                    d.Invoke(resultLogin);
                }

                tokensCallbacks.Clear();
            }

            if (friendsCallbacks != null)
            {
                FriendsResult resultLogin = new FriendsResult()
                {
                    Cancelled = true
                };

                foreach (var d in friendsCallbacks)
                {
                    d.Invoke(resultLogin);
                }

                friendsCallbacks.Clear();
            }


        }
    }
}
