/*
 * String keys naming the UI pools, one default pool and one for lobby fish animators.
 */
namespace Fish2.UI.Common.Pools
{
  public static class UI_Pools
  {
    public const string cDefaultPool = "UI DefaultPool";
    public const string LobbyFishAnimators = "UI Lobby Fish Anim";
  }
}
