/*
 * Common base for purchasable lots. Subclasses supply the current and base options, the price list
 * and the rewards, and this class derives the free state and the displayed discount from them.
 */
using System;
using PData;
using App;
using App.Game.Requesting.Requests;
using App.Game.Requesting;
using UI.Model.Prices;
using UI.Model.Rewards;

namespace UI {
namespace Model {
namespace Lots {
public abstract class UI_ModelLot {
  /// <summary>
  /// True when the current price list has no prices; PriceList must not be null when this is read.
  /// </summary>
  public bool IsFree { get { return PriceList.Prices.Count <= 0; } }
  public abstract string LotID { get; }
  public abstract string ProductID { get; }
  public abstract UI_ModelPriceList PriceList { get; }
  public abstract UI_ModelRewardList Rewards { get; }
  public abstract bool IsReady { get; }
  public abstract UI_ModelLotOption ActualOption { get; }
  public abstract UI_ModelLotOption BaseOption { get; }
  /// <summary>
  /// Максимальная скидка одного из прайсов в процентах.
  /// </summary>
  public int Discount {
    get {
      // A configured fake discount overrides any computed one.
      if (ActualOption.FakeDiscount != 0) {
        return ActualOption.FakeDiscount;
      }
      // When the base and the actual option are the same, there is nothing to compare, so the
      // discount is 0.
      if (ActualOption == BaseOption) {
        return 0;
      }
      // The price-list comparison result is negated, so IsDiscounted holds only when CalcDiscount
      // returns a value below zero.
      int discount = ActualOption.PriceList.CalcDiscount(BaseOption.PriceList);
      return -discount;
    }
  }
  public bool IsDiscounted { get { return Discount > 0; } }
  public abstract event Action<UI_ModelLot, UI_ModelLotOption> OnActualLotOptionChangedEvent;
  public abstract event Action<UI_ModelLot, UI_ModelLotOption> WhenActualLotOptionChangedEvent;

  public override string ToString() {
    return string.Format("LotId {0} ProductId {1} PriceList {2} IsReady {3}", LotID, ProductID, PriceList, IsReady);
  }

  public abstract RequestLoanBase CreatePurchaseRequest();

  public abstract void UpdateActualLots();
}
} // namespace Lots
} // namespace Model
} // namespace UI
