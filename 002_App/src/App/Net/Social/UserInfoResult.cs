/*
 * Outcome of a user info request naming the network and the user; ToString prints a placeholder
 * when no user is set.
 */
namespace App.Net.Social
{
    public class UserInfoResult : ResultBase
    {
        public string SocialId { get; set; }
        public SocialNetworkUser User { get; set; }

        public override string ToString()
        {
            return "SocialId: " + SocialId + " ,User: " + ((User != null) ? User.ToString() : " is empty");

        }
    }
}
