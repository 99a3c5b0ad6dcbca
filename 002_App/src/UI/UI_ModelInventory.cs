/*
 * Holds chest and consumable models keyed by type ID and keeps their counts in step with player
 * data. OnStaticDataReady creates one model per configured type and must come before UpdateData,
 * because the update strategies map player-data entries onto those models by type ID. After each
 * update, items that the containers report as deleted are set to zero. The same models also build
 * loan lists from config rewards and charge those loans off.
 */
using System.Collections.Generic;
using UI.Model.Common;
using UI.Model.Rewards;
using UI.Model.Commercy.Loans;
using PData;

namespace UI {
namespace Model {

/// <summary>
/// Tells the container to key chest entries by ChestTypeID and to write each entry's count into the
/// matching chest model; CanRemove always allows removal.
/// </summary>
public class UI_ModelChestsUpdateStrategy : IModelContainerCheckModifyStrategy<uint, Inventory.UI_ModelInvItemChest, ChestEntry> {
  public uint GetContainerKey(ChestEntry pdataElement) {
    return pdataElement.ChestTypeID;
  }

  public void UpdateContainerElement(Inventory.UI_ModelInvItemChest value, PData.PData pdata, ChestEntry pdataElement) {
    value.UpdateData(pdataElement, pdata);
  }

  public bool CanRemove(uint key, Inventory.UI_ModelInvItemChest value) {
    return true;
  }
}

public class UI_ModelConsumablesUpdateStrategy : IModelContainerCheckModifyStrategy<uint, Inventory.UI_ModelInvItemConsumable, ConsumableEntry> {
  public uint GetContainerKey(ConsumableEntry pdataElement) {
    return pdataElement.ConsumableTypeID;
  }

  public void UpdateContainerElement(Inventory.UI_ModelInvItemConsumable value, PData.PData pdata, ConsumableEntry pdataElement) {
    value.UpdateData(pdataElement, pdata);
  }

  public bool CanRemove(uint key, Inventory.UI_ModelInvItemConsumable value) {
    return true;
  }
}

public class UI_ModelInventory {
  public static UI_ModelChestsUpdateStrategy ChestsUpdateStrategy = new UI_ModelChestsUpdateStrategy();
  public static UI_ModelConsumablesUpdateStrategy ConsumanblesUpdateStrategy = new UI_ModelConsumablesUpdateStrategy();

  /// <summary>
  /// Static, so uids are unique across every inventory instance; the pre-increment makes the first
  /// uid 1.
  /// </summary>
  private static uint __uid = 0;

  private UI_ModelContainer<uint, Inventory.UI_ModelInvItemChest> chests = new UI_ModelContainer<uint, Inventory.UI_ModelInvItemChest>();
  private UI_ModelContainer<uint, Inventory.UI_ModelInvItemConsumable> consumables = new UI_ModelContainer<uint, Inventory.UI_ModelInvItemConsumable>();

  static public uint GetNextUid() {
    return ++__uid;
  }

  public UI_ModelInventory() {
  }

  public IUI_ModelContainer<uint, Inventory.UI_ModelInvItemChest> Chests {
    get {
      return chests;
    }
  }

  public IUI_ModelContainer<uint, Inventory.UI_ModelInvItemConsumable> Consumables {
    get {
      return consumables;
    }
  }

  public void OnStaticDataReady() {
    foreach (var kv in ScriptableSingleton<App.Game.GameConfigurator>.Instance.Consumables) {
      // Consumables are keyed by the config dictionary key, and the chests below by each entry's
      // ChestTypeID.
      consumables.Add(kv.Key, new Inventory.UI_ModelInvItemConsumable(GetNextUid(), kv.Key, kv.Value));
    }
    // generate events !!!AFTER!!! Consumables filling!
    consumables.RiseEvents();
    foreach (var kv in ScriptableSingleton<App.Game.GameConfigurator>.Instance.Chests) {
      chests.Add(kv.Value.ChestTypeID, new Inventory.UI_ModelInvItemChest(GetNextUid(), kv.Value));
    }
    // generate events !!!AFTER!!! Chests filling!
    chests.RiseEvents();
  }

  public void UpdateData(PData.PData pdata) {
    // A missing chest section leaves chest counts as they were instead of zeroing them.
    if (pdata.Chests != null && pdata.Chests.Chests_ != null) {
      chests.UpdateData<ChestEntry>(pdata, pdata.Chests.Chests_, ChestsUpdateStrategy);
      // Chests that the container reports as deleted in this update are reset to count 0, so stale
      // counts do not stay visible.
      foreach (Inventory.UI_ModelInvItemChest chest in chests.EventedDeletedValues) {
        chest.UpdateData(0);
      }
    }
    if (pdata.Inventory != null && pdata.Inventory.Consumables != null) {
      consumables.UpdateData<ConsumableEntry>(pdata, pdata.Inventory.Consumables, ConsumanblesUpdateStrategy);
      foreach (Inventory.UI_ModelInvItemConsumable consumable in consumables.EventedDeletedValues) {
        consumable.UpdateData(0);
      }
    }
  }

  /// <summary>
  /// Expands each reward of the list in order with the same isSubLoan flag, so a list of N rewards
  /// adds N groups.
  /// </summary>
  public void CreateLoanList(UI_ModelLoanList loanList, ConfigRewards.RewardList rewardList, bool isSubLoan) {
    foreach (var reward in rewardList.List) {
      CreateLoanList(loanList, reward, isSubLoan);
    }
  }

  /// <summary>
  /// Creates one loan for each consumable and then one for each chest in the reward, each using the
  /// item count and the reward's ChestGroupID, and adds them to the list as one group. Example: a
  /// reward with 3 of one consumable and 1 chest yields two loans added together.
  /// </summary>
  public void CreateLoanList(UI_ModelLoanList loanList, ConfigRewards.Reward reward, bool isSubLoan) {
    List<UI_ModelCommercyLoan> loans = new List<UI_ModelCommercyLoan>();
    foreach (var consumable in reward.Consumables) {
      Inventory.UI_ModelInvItem uiItem = consumables.FindValue(consumable.ConsumableTypeID);
      loans.Add(uiItem.CreateLoan((int)consumable.Count, reward.ChestGroupID, isSubLoan));
    }
    foreach (var chest in reward.Chests) {
      Inventory.UI_ModelInvItem uiItem = chests.FindValue(chest.ChestTypeID);
      loans.Add(uiItem.CreateLoan((int)chest.Count, reward.ChestGroupID, isSubLoan));
    }
    loanList.Add(loans);
  }

  /// <summary>
  /// Calls ChargeOffLend on every consumable model and every chest model held by this inventory.
  /// </summary>
  public void ChargeOffAllLoans() {
    foreach (var consumable in consumables.Values) {
      consumable.ChargeOffLend();
    }
    foreach (var chest in chests.Values) {
      chest.ChargeOffLend();
    }
  }

}
} // namespace Model
} // namespace UI
