/*
 * Token refresh outcome; it is successful only when the base result succeeds, the user is logged
 * in and a non-empty token came back.
 */
using UnityEngine;

namespace App.Net.Social
{
    public class TokenResult : ResultBase
    {
        public string Token { get; set; }
        public bool IsLogged { get; set; }

        public override bool IsCompletedSuccess
        {
            get
            {
                return base.IsCompletedSuccess && IsLogged && !string.IsNullOrEmpty(Token);
            }
        }
    }
}
