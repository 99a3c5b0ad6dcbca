using Fish2.UI.Lobby.Shop;
using UI.Common;

namespace Fish2 {
namespace UI {
namespace Model {
namespace Inventory {
/// <summary>
/// Has no members of its own; all behaviour comes from UI_Behaviour.
/// </summary>
public class UI_InventoryLot : UI_Behaviour {
}
} // namespace Inventory
} // namespace Model
} // namespace UI
} // namespace Fish2
