/*
 * Enum of ads button states, with Undefined 0 as the default.
 */
namespace Fish2.UI.Lobby.Common.Buttons
{
  public enum eAdsButtonState
  {
    Undefined,
    Wait,
    Available,
    NotAvailable,
    NotReady
  }
}
