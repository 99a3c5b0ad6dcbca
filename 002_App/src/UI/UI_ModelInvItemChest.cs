/*
 * Inventory model of one chest type. Its config, visual data, guaranteed reward list and reward
 * raffle are all built once in the constructor, while the owned count comes from player data
 * through UpdateData. As an activable item it can be visited by static-data visitors, which
 * receive the config, and by activating visitors, which receive the model itself.
 */
using System;
using App;
using ConfigChestTypes;
using UI.Model.Common;
using UI.Model.Rewards;
using UI.Model.Rewards.Raffles;
using Fish2.UI.Lobby.Shop;
using Fish2.UI.Model.Inventory;

namespace UI {
namespace Model {
namespace Inventory {
public class UI_ModelInvItemChest : UI_ModelInvItemActivable {
  /// <summary>
  /// Static and shared by every chest model; each instance combines it with its own config UiData.
  /// </summary>
  public static UI_GlobalVisualData cGlobalVisualData = 
    new UI_GlobalVisualData(new bool[] {false, false, true}, 1, 2, -1, false);
  
  // runtime-modifyable UI data, created in UI layer
  UI_ModelVisualData uiData;

  public UI_ModelInvItemChest(uint uid, ConfigChestTypes.ChestType staticData) : base(uid) {
    StaticData = staticData;
    uiData = new UI_ModelVisualData(StaticData.UiData, cGlobalVisualData);
    GuaranteedReward = new UI_ModelRewardList(StaticData.GuaranteedReward);
    RewardRaffle = UI_ModelRewardRaffle.Create(StaticData.RewardGroups, StaticData.Rolls);
  }

  public override UI_ModelVisualData VisualData {
    get {
      return uiData;
    }
  }

  public ConfigChestTypes.ChestType StaticData { get; private set; }
  public UI_ModelRewardList GuaranteedReward { get; private set; }
  public UI_ModelRewardRaffle RewardRaffle { get; private set; }

  /// <summary>
  /// Only the entry's Count is used, cast to int; pdata is not read.
  /// </summary>
  public void UpdateData(PData.ChestEntry pdataElement, PData.PData pdata) {
    UpdateData((int)pdataElement.Count);
  }

  public override void AcceptVisitor(IUI_ShopStaticDataVisitor visitor) {
    visitor.Visit(StaticData);
  }

  public override void AcceptVisitor(IUI_ShopActivatingVisitor visitor) {
    visitor.Visit(this);
  }

  public override string GetRecieveSoundId() {
    return "c_btn_buy_default";
  }
}
} // namespace Inventory
} // namespace Model
} // namespace UI
