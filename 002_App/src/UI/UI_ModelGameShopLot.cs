/*
 * Pairs a game-shop config entry with the lot that sells it; UiData is read from the config entry
 * and Rewards from the lot, so reading them needs both to be non-null.
 */
using ConfigGameShop;

namespace UI {
namespace Model {
namespace GameShop {
public class UI_ModelGameShopLot {
  public UI_ModelGameShopLot(GameShopEntry staticData, Model.Lots.UI_ModelLot lot) {
    StaticData = staticData;
    Lot = lot;
  }

  public Model.Lots.UI_ModelLot Lot { get; private set; }
  public GameShopEntry StaticData { get; private set; }
  public ConfigUiTypes.CommonUiData UiData { get { return StaticData.UiData; } }
  /// <summary>
  /// Содержит список наград.
  /// </summary>
  public Model.Rewards.UI_ModelRewardList Rewards { get { return Lot.Rewards; } }
}
} // namespace GameShop
} // namespace Model
} // namespace UI
