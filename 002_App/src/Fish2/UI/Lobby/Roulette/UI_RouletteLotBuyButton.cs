/*
 * Roulette lot buy button that adds nothing to UI_BuyButton.
 */
using Fish2.UI.Lobby.Common.Buttons.Currency;
using UI.Model;

namespace Fish2.UI.Lobby.Roulette
{
	public class UI_RouletteLotBuyButton : UI_BuyButton
    {
        
	}
}
