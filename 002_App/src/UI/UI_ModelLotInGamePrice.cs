/*
 * Lot sold for in-game currency that holds one or more price options and picks which one to show.
 * UpdateActualLots must run after options are added. It makes the available option with the lowest
 * value coefficient the actual one and the one with the highest coefficient the base, and the
 * inherited Discount compares these two. Changes to the actual option are pushed to subscribers of
 * OnActualLotOptionChangedEvent.
 */
using System.Collections.Generic;
using System.Linq;
using ConfigOfferTypes;
using ConfigPrice;
using UI.Model.Prices;
using UI.Model.Rewards;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using PData;

namespace UI {
namespace Model {
namespace Lots {
/// <summary>
/// Лот для покупки за внутриигровую валюту.
/// Может включать в себя несколько вариантов цен (UI_ModelLotOptionInGamePrice).
/// </summary>
public class UI_ModelLotInGamePrice : UI_ModelLot {
  string lotID;
  UI_ModelLotOptionInGamePrice actualLotDetails;
  List<UI_ModelLotOptionInGamePrice> lots = new List<UI_ModelLotOptionInGamePrice>();

  public UI_ModelLotOptionInGamePrice BaseLotDetails { get; private set; }
  public UI_ModelLotOptionInGamePrice ActualLotDetails {
    get {
      return actualLotDetails;
    }
    private set {
      actualLotDetails = value;
      if (OnActualLotOptionChangedEvent != null) {
        OnActualLotOptionChangedEvent(this, actualLotDetails);
      }
    }
  }
  public override string LotID { get { return lotID; } }
  /// <summary>
  /// ProductID and PriceList fall back to empty and null before an actual option exists; Rewards
  /// has no such fallback.
  /// </summary>
  public override string ProductID { get { return ActualLotDetails != null ? ActualLotDetails.ProductID : string.Empty; } }
  public override UI_ModelPriceList PriceList { get { return ActualLotDetails != null ? ActualLotDetails.PriceList : null; } }
  public override UI_ModelRewardList Rewards { get { return ActualLotDetails.RewardList; } }
  public override bool IsReady { get { return true; } } // лоты в игровой валюте не требуют асинхронной подгрузки
  public override UI_ModelLotOption ActualOption { get { return actualLotDetails; } }
  public override UI_ModelLotOption BaseOption { get { return BaseLotDetails; } }
  public override event System.Action<UI_ModelLot, UI_ModelLotOption> OnActualLotOptionChangedEvent;
  public override event System.Action<UI_ModelLot, UI_ModelLotOption> WhenActualLotOptionChangedEvent {
    add {
      OnActualLotOptionChangedEvent += value;
      // The option passed here is null if UpdateActualLots has not run yet.
      value(this, ActualLotDetails); // после переключения в данный лот будет видно свойства лота
    }
    remove {
      OnActualLotOptionChangedEvent -= value;
    }
  }

  public UI_ModelLotInGamePrice(string lotID) {
    this.lotID = lotID;
  }

  public UI_ModelLotOption Add(ConfigInternalLots.InGamePriceLot lotDetails) {
    // An option counts as an offer when any configured offer product lists its ProductID; offer
    // options start unavailable until UpdateAvailable enables them.
    UI_ModelLotOptionInGamePrice lot = new UI_ModelLotOptionInGamePrice(lotDetails, ScriptableSingleton<App.Game.GameConfigurator>.Instance.OfferProducts
      .Any(x => x.Value.ProductIDs.Any(y => y == lotDetails.ProductID)));
    lots.Add(lot);
    return lot;
  }

  /// <summary>
  /// Used for dynamic lots: the option is never an offer and has no reward list.
  /// </summary>
  public void Add(Price price, string productID) {
    lots.Add(new UI_ModelLotOptionInGamePrice(price, productID));
  }

  /// <summary>
  /// Example: available options with ValueCoef 80 and 100 plus an unavailable one at 60 give actual
  /// 80 and base 100, so Discount compares the 80 option against the 100 one.
  /// </summary>
  public override void UpdateActualLots() {
    float firstValCoef = float.MaxValue;
    UI_ModelLotOptionInGamePrice firstLot = null;
    float lastValCoef = float.MinValue;
    UI_ModelLotOptionInGamePrice lastLot = null;
    foreach (UI_ModelLotOptionInGamePrice lot in lots) {
      if (!lot.IsAvailable) {
        continue;
      }
      if (lot.ValueCoef < firstValCoef) {
        firstValCoef = lot.ValueCoef;
        firstLot = lot;
      }
      if (lot.ValueCoef > lastValCoef) {
        lastValCoef = lot.ValueCoef;
        lastLot = lot;
      }
    }
    // When no option is available, the first added option is used, so the list must hold at least
    // one option or First throws.
    if (firstLot == null) {
      firstLot = lots.First();
    }
    // A lone candidate becomes both base and actual, which makes Discount 0 unless a fake discount
    // is set.
    if (lastLot == null) {
      lastLot = firstLot;
    }
    // Base is assigned before actual, so handlers raised by the ActualLotDetails setter already
    // see the new base.
    BaseLotDetails = lastLot;
    // The setter raises the change event on every call, even when the same option is chosen again.
    ActualLotDetails = firstLot;
  }

  public override RequestLoanBase CreatePurchaseRequest() {
    // Requests the purchase of the product ID of the current actual option.
    return Requester.Add<R_PurchaseInGame>(ProductID);
  }
}
} // namespace Lots
} // namespace Model
} // namespace UI
