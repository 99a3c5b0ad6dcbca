/*
 * Consumables shop tab; all of its behaviour comes from UI_ShopCategory_General.
 */
using ConfigUiTypes;
using Fish2.UI.Lobby.Shop;
using UI.Model;

namespace Fish2.UI.Lobby.Shop
{
    public class UI_ShopCategory_Consumables : UI_ShopCategory_General
    {
    }
}
