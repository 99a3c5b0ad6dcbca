/*
 * Enum of currency cost states, with Indefinite 0 as the default.
 */
namespace Fish2.UI.Lobby.Common
{
  public enum eCurrencyCostState
  {
    Indefinite,
    NotEnough,
    Enough
  }
}
