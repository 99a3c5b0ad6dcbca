/*
 * Enum of tutorial bubble positions: LeftDown 0 and Left 1.
 */
namespace Fish2.UI.Lobby.Tutorial
{
  #region Enums

  public enum eBubblePos
  {
    LeftDown,
    Left,
  }

  #endregion
}
