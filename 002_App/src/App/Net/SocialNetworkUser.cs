/*
 * Cached profile of one social network user, together with the UserInfo callbacks waiting on it.
 * IsUpdated has three states: null means not fetched, false means a fetch is queued or running,
 * and true means fetched. CompleteUpdate hands one result to every queued callback and then to
 * onUpdate subscribers. Dispose resets the fields and reports cancellation to waiting callbacks.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace App.Net
{
    public class SocialNetworkUser : ISocialNetworkUser, IDisposable
    {
        public SocialNetworkUser()
        {
            // Strings start empty rather than null, so the IsNullOrEmpty checks and string
            // concatenation used by callers work on a new user.
            var s = string.Empty;
            Id = s;
            AvatarStorageUrl = s;
            AvatarUrl = s;
            Name = s;
            Callbacks = new Stack<Social.SocialNetworkDelegate<Social.UserInfoResult>>(2);
        }

        public string Name { get; set; }
        public string Id { get; set; }
        public Texture2D Image { get; set; }
        public string AvatarStorageUrl { get; set; }
        public string AvatarUrl { get; set; }
        public bool? IsUpdated { get; set; }
        public bool IsFriend { get; set; }
        public bool IsPlayer { get; set; }
        public Stack<Social.SocialNetworkDelegate<Social.UserInfoResult>> Callbacks { get; private set; }

        public bool Updating
        {
            get
            {
                // True only when IsUpdated is false: for null, GetValueOrDefault gives false but
                // the null check fails, and for true the first term fails.
                return !IsUpdated.GetValueOrDefault() && IsUpdated != null;
            }
        }

        public override string ToString()
        {
            return "Id:" + Id + "Name: " + Name + "AvatarUrl:" + AvatarUrl + "IsUpdated:" + IsUpdated + "IsFriend:" + IsFriend+" IsPlayer:"+IsPlayer;
        }

        public event Social.SocialNetworkDelegate<Social.UserInfoResult> onUpdate;

        public void CompleteUpdate(string socialId, string error = "", bool cancelled = false)
        {
            var result = new Social.UserInfoResult()
            {
                SocialId = socialId,
                User = this,
                Error = error,
                Cancelled = cancelled
            };

            // Each waiting callback is popped and called once, newest first, so a later
            // CompleteUpdate does not call it again; onUpdate subscribers stay attached.
            while (Callbacks.Count > 0)
                Callbacks.Pop().Invoke(result);

            if (onUpdate != null)
                onUpdate.Invoke(result);
        }

        public void Dispose()
        {
            var s = string.Empty;
            Id = s;
            AvatarStorageUrl = s;
            AvatarUrl = s;
            Name = s;
            IsFriend = false;
            IsUpdated = null;
            Image = null;

            Social.UserInfoResult result = new Social.UserInfoResult()
            {
                SocialId = this.Id,
                User = null,
                Error = string.Empty,
                Cancelled = true
            };

            while (Callbacks.Count > 0)
            {
                var u = Callbacks.Pop();
                if(u != null)
                    u.Invoke(result);
            }


            result = new Social.UserInfoResult()
            {
                SocialId = this.Id,
                User = null,
                Error = string.Empty,
                Cancelled = false
            };

            if (onUpdate != null)
                onUpdate.Invoke(result);

            // The player's subscribers survive Dispose, so listeners on the reused Player object
            // keep getting updates after a new login; other users lose theirs.
            if (!IsPlayer)
                onUpdate = null;
        }
    }
}
