/*
 * Builds in-game-currency lot models from the configurator's internal products. Products are
 * grouped by LotID into options of one UI_ModelLotInGamePrice and also indexed by product ID.
 * After all options are added, each lot picks its actual and base option. CreateDynamic makes
 * standalone lots for an arbitrary price, and these are not stored in either map.
 */
using System.Collections.Generic;
using App;
using ConfigPrice;

namespace UI {
namespace Model {
namespace Lots {

public class UI_ModelInternalLots {
  private const string cDynID = "dynamic_{0}";
  /// <summary>
  /// Pre-incremented in CreateDynamic, so the first dynamic ID is built from 2, the next from 3,
  /// and so on.
  /// </summary>
  private uint dynamicUID = 1;

  private Dictionary<string, UI_ModelLotInGamePrice> lots = new Dictionary<string, UI_ModelLotInGamePrice>();
  private Dictionary<string, KeyValuePair<UI_ModelLotOption, UI_ModelLotInGamePrice>> lotsByProduct = new Dictionary<string, KeyValuePair<UI_ModelLotOption, UI_ModelLotInGamePrice>>();

  public UI_ModelInternalLots() {
  }

  public void OnStaticDataReady() {
    Dictionary<string, ConfigInternalLots.InGamePriceLot> ConfigLots = ScriptableSingleton<App.Game.GameConfigurator>.Instance.InternalProducts;
    UI_ModelLotInGamePrice modelLot = null;
    foreach (KeyValuePair<string, ConfigInternalLots.InGamePriceLot> kv in ConfigLots) {
      if (!lots.TryGetValue(kv.Value.LotID, out modelLot)) {
        modelLot = new UI_ModelLotInGamePrice(kv.Value.LotID);
        lots.Add(kv.Value.LotID, modelLot);
      }
      UI_ModelLotOption lotOption = modelLot.Add(kv.Value);
      // As with external lots, a repeated ProductID makes Dictionary.Add throw.
      lotsByProduct.Add(kv.Value.ProductID, new KeyValuePair<UI_ModelLotOption, UI_ModelLotInGamePrice>(lotOption, modelLot));
    }
    // Actual options are chosen only after every product is added, so each lot compares all of its
    // options and not a partial list.
    foreach (KeyValuePair<string, UI_ModelLotInGamePrice> kv in lots) {
      kv.Value.UpdateActualLots();
    }
  }

  private UI_ModelLotInGamePrice FindLot(string lotId) {
    UI_ModelLotInGamePrice lot = null;
    lots.TryGetValue(lotId, out lot);
    return lot;
  }

  public UI_ModelLotInGamePrice this[string lotId] {
    get {
      return FindLot(lotId);
    }
  }

  public bool FindLotOption(string productId, out UI_ModelLot lot, out UI_ModelLotOption lotOption) {
    KeyValuePair<UI_ModelLotOption, UI_ModelLotInGamePrice> loPair;
    if (lotsByProduct.TryGetValue(productId, out loPair)) {
      lot = loPair.Value;
      lotOption = loPair.Key;
      return true;
    }
    lot = null;
    lotOption = null;
    return false;
  }

  /// <summary>
  /// The generated ID serves as both the lot ID and the product ID. The single option is not an
  /// offer, so it starts available and becomes both the actual and the base option.
  /// </summary>
  public UI_ModelLotInGamePrice CreateDynamic(Price price) {
    string productId = string.Format(cDynID, ++dynamicUID);
    UI_ModelLotInGamePrice lot = new UI_ModelLotInGamePrice(productId);
    lot.Add(price, productId);
    lot.UpdateActualLots();
    return lot;
  }
}
} // namespace Lots
} // namespace Model
} // namespace UI
