/*
 * Base for one priced variant of a lot, tracking whether it is available and, for offers, when the
 * offer ends and how long to show it.
 */
using UI.Model.Common;
using UI.Model.Prices;
using UI.Model.Rewards;

namespace UI {
namespace Model {
namespace Lots {

public abstract class UI_ModelLotOption {
  public bool IsAvailable { get; private set; }
  public bool IsOfferLot { get { return EndOfferTime != null; } }
  public UI_ModelTime EndOfferTime { get; private set; }
  public float ShowOfferDuration { get; private set; }
  public abstract string ProductID { get; }
  public abstract UI_ModelPriceList PriceList { get; }
  /// <summary>
  /// Поле для фейковой реализации скидки, которая просто показывается в пользовательском интерфейсе.
  /// </summary>
  public int FakeDiscount { get; private set; }

  public UI_ModelLotOption(bool isOfferLot, int fakeDiscount) {
    FakeDiscount = fakeDiscount;
    // Offer options get an end time and start unavailable; regular options are available from the
    // start and have no end time, so IsOfferLot stays false for them.
    if (isOfferLot) {
      EndOfferTime = new UI_ModelTime();
      IsAvailable = false;
    } else {
      IsAvailable = true;
    }
  }

  public void UpdateAvailable(bool isActive, int endTime, float showDuration) {
    // A non-positive endTime keeps the previous end time. Only offer options have an EndOfferTime,
    // so a positive endTime must be passed only for them.
    if (endTime > 0) {
      EndOfferTime.UpdateTime(0, 0, 0, endTime);
    }
    ShowOfferDuration = showDuration;
    IsAvailable = isActive;
  }
}
} // namespace Lots
} // namespace Model
} // namespace UI
