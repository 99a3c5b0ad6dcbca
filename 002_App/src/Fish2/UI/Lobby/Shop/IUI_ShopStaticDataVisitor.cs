/*
 * Visitor contract for shop static data, with one Visit overload for ChestType.
 */
using ConfigChestTypes;

namespace Fish2.UI.Lobby.Shop
{
  public interface IUI_ShopStaticDataVisitor
  {
    void Visit(ChestType staticData);
  }
}
