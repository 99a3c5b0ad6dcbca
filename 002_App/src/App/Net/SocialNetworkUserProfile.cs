/*
 * Profile type that exposes a user's name, id, friend flag, state and image in the shape Unity's
 * IUserProfile interface expects; the values can be set only from inside the class.
 */
using UnityEngine;

namespace App.Net
{
    public class SocialNetworkUserProfile : ISocialNetworkProfile, UnityEngine.SocialPlatforms.IUserProfile
    {
        public string userName { get; private set; }
        public string id { get; private set; }
        public bool isFriend { get; private set; }
        public UnityEngine.SocialPlatforms.UserState state { get; private set; }
        public Texture2D image { get; private set; }
    }
}
