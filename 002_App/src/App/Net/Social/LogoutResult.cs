/*
 * Logout outcome; it counts as successful only when the base result succeeds and the user is no
 * longer logged in.
 */
using UnityEngine;

namespace App.Net.Social
{
    public class LogoutResult : ResultBase
    {
        public string UserId { get; set; }
        public string SocialId { get; set; }
        public bool IsLogged { get; set; }

        public override bool IsCompletedSuccess
        {
            get
            {
                return base.IsCompletedSuccess && !IsLogged;
            }
        }
    }
}
