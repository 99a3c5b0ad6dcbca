/*
 * Declares a class with no members.
 */
namespace Fish2.UI.Lobby.Common.Buttons.Currency {
	public class UI_ModelQuestAdditionalReward {
	}
}
