using UI.Model.Prices;
using UI.Model.Common;
using UI.Model.Rewards;
using ConfigExternalLots;

namespace UI {
namespace Model {
namespace Lots {
/// <summary>
/// Класс для поддержки нескольких вариантов цен в реальной валюте для одного лота.
/// </summary>
public class UI_ModelLotOptionRealPrice : UI_ModelLotOption {
  /// <summary>
  /// Product ID and price list both come from the config entry for this option.
  /// </summary>
  public override string ProductID { get { return LotDetails.ProductID; } }
  public RealPriceLot LotDetails { get; private set; }
  public UI_ModelPriceListReal PriceListReal { get; private set; }
  public override UI_ModelPriceList PriceList { get { return PriceListReal; } }
  public UI_ModelRewardList RewardList { get; private set; }

  public UI_ModelLotOptionRealPrice(RealPriceLot lotDetails, bool isOfferLot) : base(isOfferLot, lotDetails.UiDiscount) {
    LotDetails = lotDetails;
    // Price comes from the product ID, not from config, since real prices live outside the game
    // config.
    PriceListReal = new UI_ModelPriceListReal(lotDetails.ProductID);
    RewardList = new UI_ModelRewardList(lotDetails.Reward);
  }
}
} // namespace Lots
} // namespace Model
} // namespace UI
