/*
 * Enum of buy button states: not enough money, enough money, not ready.
 */
namespace Fish2.UI.Lobby.Common.Buttons.Currency
{
  public enum eBuyButtonState
  {
    NotEnoughMoney,
    EnoughMoney,
    NotReady
  }
}
