/*
 * Price option for an in-game lot that builds its price list and rewards from config and computes
 * ValueCoef, a single number for the price that the lot uses to rank its options.
 */
using System.Collections.Generic;
using UI.Model.Prices;
using UI.Model.Rewards;
using ConfigPrice;
using App;
using ConfigOfferTypes;

namespace UI {
namespace Model {
namespace Lots {
/// <summary>
/// Класс для поддержки нескольких вариантов цен в игровой валюте для одного лота.
/// </summary>
public class UI_ModelLotOptionInGamePrice : UI_ModelLotOption {
  string productID;
  UI_ModelPriceList priceList;

  public float ValueCoef { get; private set; }
  public override string ProductID { get { return productID; } }
  public override UI_ModelPriceList PriceList { get { return priceList; } }
  public UI_ModelRewardList RewardList { get; private set; }

  public UI_ModelLotOptionInGamePrice(ConfigInternalLots.InGamePriceLot lotDetails, bool isOfferLot) : base(isOfferLot, lotDetails.UiDiscount) {
    productID = lotDetails.ProductID;
    priceList = UI_ModelPrice.PriceStrategyInstance.CreatePriceListInGame(lotDetails.Price);
    RewardList = new UI_ModelRewardList(lotDetails.Reward);
    List<string> tokensProceed = new List<string>();
    ValueCoef = CalcValue(lotDetails.Price, tokensProceed);
  }

  /// <summary>
  /// Builds a non-offer option from a bare price, with no fake discount and no reward list.
  /// </summary>
  public UI_ModelLotOptionInGamePrice(Price price, string productID) : base(false, 0) {
    this.productID = productID;
    priceList = UI_ModelPrice.PriceStrategyInstance.CreatePriceListInGame(price);
    List<string> tokensProceed = new List<string>();
    ValueCoef = CalcValue(price, tokensProceed);
  }

  /// <summary>
  /// Sums the gold, the silver scaled by the configured exchange rate, and the value of each
  /// token's own configured price, computed recursively. Example: 10 gold and 50 silver at a rate
  /// of 0.1 give 10 + 5 = 15, plus the value of any tokens.
  /// </summary>
  private float CalcValue(Price price, List<string> tokensProceed) {
    float value = price.Gold;
    value += ScriptableSingleton<App.Game.GameConfigurator>.Instance.GlobalConfigGame.Economics.GoldToSilverExchangeRate * price.Silver;
    foreach (ConfigRewards.Token it in price.Tokens) {
      ConfigTokens.TokenEntry tokenTypeData = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Tokens[it.TokenTypeID];
      // Records each token type visited during the recursion.
      tokensProceed.Add(it.TokenTypeID);
      value += CalcValue(tokenTypeData.Price, tokensProceed);
    }
    return value;
  }
}
} // namespace Lots
} // namespace Model
} // namespace UI
