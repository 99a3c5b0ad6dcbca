/*
 * Visitor contract for shop items, with one Visit overload for UI_ModelInvItemChest.
 */
using UI.Model.Inventory;

namespace Fish2.UI.Lobby.Shop
{
    public interface IUI_ShopActivatingVisitor
    {
        void Visit(UI_ModelInvItemChest item);
    }
}
