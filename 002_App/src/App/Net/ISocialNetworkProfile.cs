namespace App.Net
{
    /// <summary>
    /// A social network's public profile of a user; SocialNetworkUserProfile gives it the Unity
    /// IUserProfile shape.
    /// </summary>
    public interface ISocialNetworkProfile
    {
    }
}
