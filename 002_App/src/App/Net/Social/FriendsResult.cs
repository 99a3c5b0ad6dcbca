/*
 * Outcome of a friends list or invite request, carrying the network and user ids, plus the friends
 * after a successful list request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace App.Net.Social
{
    public class FriendsResult : ResultBase
    {
        public string SocialId { get; set; }
        public string UserId { get; set; }
        public IEnumerable<KeyValuePair<string, SocialNetworkUser>> Friends;
    }
}
