/*
 * Login outcome with the user's ids and avatar path; it counts as successful only when the base
 * result succeeds and the user is logged in.
 */
using UnityEngine;

namespace App.Net.Social
{
    public class LoginResult : ResultBase
    {
        public string UserAvatarUrl { get; set; }
        public string UserId { get; set; }
        public string SocialId { get; set; }
        public bool IsLogged { get; set; }

        public override bool IsCompletedSuccess
        {
            get
            {
                return base.IsCompletedSuccess && IsLogged;
            }
        }
    }
}
