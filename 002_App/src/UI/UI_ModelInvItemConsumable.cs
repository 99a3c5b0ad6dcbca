/*
 * Inventory model of one consumable type that keeps its type ID, config and visual data, and takes
 * its owned count from player data. Unlike chests it derives directly from UI_ModelInvItem, so
 * GetActivable returns null and visitors get no callback.
 */
using UI.Model.Common;
using UI.Model.Rewards;
using UI.Model.Commercy.Loans;

namespace UI {
namespace Model {
namespace Inventory {
public class UI_ModelInvItemConsumable : UI_ModelInvItem {
  public static UI_GlobalVisualData cGlobalVisualData = 
    new UI_GlobalVisualData(new bool[] {false, false, true}, 1, 2, -1, false);

  UI_ModelVisualData uiData;

  public UI_ModelInvItemConsumable(uint uid, uint consumableTypeId, ConfigConsumableTypes.ConsumableType staticData) : base(uid) {
    ConsumableTypeId = consumableTypeId;
    StaticData = staticData;
    uiData = new UI_ModelVisualData(StaticData.UiData, cGlobalVisualData);
  }

  public uint ConsumableTypeId { get; private set; }
  public ConfigConsumableTypes.ConsumableType StaticData { get; private set; }
  public override UI_ModelVisualData VisualData { get { return uiData; } }

  /// <summary>
  /// Only the entry's Count is read, cast to int; pdata is not used here.
  /// </summary>
  public void UpdateData(PData.ConsumableEntry pdataElement, PData.PData pdata) {
    UpdateData((int)pdataElement.Count);
  }

  public override string GetRecieveSoundId() {
    return "c_btn_buy_default";
  }
}
} // namespace Inventory
} // namespace Model
} // namespace UI
