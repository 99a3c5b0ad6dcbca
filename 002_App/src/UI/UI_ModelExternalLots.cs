/*
 * Builds real-money lot models from the configurator's external products and answers lookups by
 * lot ID or by product ID. OnStaticDataReady must run first; until then both maps are empty and
 * every lookup misses. Config products that share one LotID become options of a single
 * UI_ModelLotRealPrice.
 */
using System.Collections.Generic;
using App;
using App.Game.Requesting.Requests;
using App.Game.Requesting;
using UI.Model.Rewards;
using UI.Model.Prices;

namespace UI {
namespace Model {
namespace Lots {
public class UI_ModelExternalLots {
  private Dictionary<string, UI_ModelLotRealPrice> lots = new Dictionary<string, UI_ModelLotRealPrice>();
  /// <summary>
  /// Maps each product ID to its option and owning lot, so a product can be traced back to the lot
  /// shown in the UI.
  /// </summary>
  private Dictionary<string, KeyValuePair<UI_ModelLotOption, UI_ModelLotRealPrice>> lotsByProduct = new Dictionary<string, KeyValuePair<UI_ModelLotOption, UI_ModelLotRealPrice>>();

  public UI_ModelExternalLots() {
  }

  public void OnStaticDataReady() {
    Dictionary<string, ConfigExternalLots.RealPriceLot> ConfigLots = ScriptableSingleton<App.Game.GameConfigurator>.Instance.ExternalProducts;
    UI_ModelLotRealPrice modelLot = null;
    foreach (KeyValuePair<string, ConfigExternalLots.RealPriceLot> kv in ConfigLots) {
      // The first product seen for a LotID creates the lot; later products with the same LotID are
      // added to it as further options.
      if (!lots.TryGetValue(kv.Value.LotID, out modelLot)) {
        modelLot = new UI_ModelLotRealPrice(kv.Value.LotID);
        lots.Add(kv.Value.LotID, modelLot);
      }
      UI_ModelLotOption lotOption = modelLot.Add(kv.Value);
      // Dictionary.Add throws on a repeated ProductID, so product IDs must be unique and this
      // method must run only once.
      lotsByProduct.Add(kv.Value.ProductID, new KeyValuePair<UI_ModelLotOption, UI_ModelLotRealPrice>(lotOption, modelLot));
    }
  }

  private UI_ModelLotRealPrice FindLot(string lotId) {
    UI_ModelLotRealPrice lot = null;
    lots.TryGetValue(lotId, out lot);
    return lot;
  }

  public UI_ModelLotRealPrice this[string lotId] {
    get {
      return FindLot(lotId);
    }
  }

  /// <summary>
  /// Returns false with both outputs null when the product is unknown.
  /// </summary>
  public bool FindLotOption(string productId, out UI_ModelLot lot, out UI_ModelLotOption lotOption) {
    KeyValuePair<UI_ModelLotOption, UI_ModelLotRealPrice> loPair;
    if (lotsByProduct.TryGetValue(productId, out loPair)) {
      lot = loPair.Value;
      lotOption = loPair.Key;
      return true;
    }
    lot = null;
    lotOption = null;
    return false;
  }
}
} // namespace Lots
} // namespace Model
} // namespace UI
