using System;
using ConfigChestTypes;
using ConfigConsumableTypes;
using UI.Model.Commercy.Loans;
using Fish2.UI.Lobby.Shop;

namespace UI {
namespace Model {
namespace Inventory {

/// <summary>
/// Представляет динамическую часть предмета интернтаря.
/// Предоставляет ссылки на статические данные и визуальные данные, хранимые вне модели данного предмета.
/// Динамическая часть - то что может меняться: количество предмета в интернтаре, доступность и т.д.
/// Через данную модель, показывающую вариативную часть,
/// описывается интерфейс для доступа к конкретным данным в конкретных классах предметов инвентаря.
/// </summary>
abstract public class UI_ModelInvItem : UI_ModelLoanable {
  /// <summary>
  /// Starts with amount 0, matching the count the subscribe event reports.
  /// </summary>
  public UI_ModelInvItem(uint uid) : base(0) {
    Uid = uid;
  }

  public uint Uid { get; private set; }

  public event Action<UI_ModelInvItem, int> OnCountChangeEvent;
  /// <summary>
  /// Subscribing also fires the handler at once with previous count 0, so a new listener sees the
  /// starting state.
  /// </summary>
  public event Action<UI_ModelInvItem, int> WhenCountChangeEvent {
    add {
      OnCountChangeEvent += value;
      value(this, 0); // inventory always empty in begin game
    }
    remove {
      OnCountChangeEvent -= value;
    }
  }

  public override string GetLendAmountLocalizationKey() {
    return "COMMON_ITEM_ADD";
  }

  /// <summary>
  /// Forwards every amount change with the previous amount so listeners can compute the delta.
  /// </summary>
  protected override void OnAmountChanged(int prevAmount) {
    base.OnAmountChanged(prevAmount);
    if (OnCountChangeEvent != null) {
      OnCountChangeEvent(this, prevAmount);
    }
  }

  /// <summary>
  /// Null for items that cannot be activated; activable subclasses return themselves.
  /// </summary>
  virtual public UI_ModelInvItemActivable GetActivable() {
    return null;
  }

  virtual public void AcceptVisitor(IUI_ShopStaticDataVisitor visitor) {
  }

  virtual public void AcceptVisitor(IUI_ShopActivatingVisitor visitor) {
  }
}

/// <summary>
/// Base for items that can be activated; GetActivable never returns null for these.
/// </summary>
abstract public class UI_ModelInvItemActivable : UI_ModelInvItem {
  public UI_ModelInvItemActivable(uint uid) : base(uid) {
  }

  public override UI_ModelInvItemActivable GetActivable() {
    return this;
  }
}
} // namespace Inventory
} // namespace Model
} // namespace UI
