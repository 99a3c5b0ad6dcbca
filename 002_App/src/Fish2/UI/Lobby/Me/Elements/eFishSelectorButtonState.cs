/*
 * Enum of fish selector button states, with Undefined 0 as the default.
 */
namespace Fish2.UI.Lobby.Me.Elements
{
  public enum eFishSelectorButtonState
  {
    Undefined,
    Available,
    Selected,
    NotAvailable
  }
}
