/*
 * Entity view with no behaviour beyond EntityViewAbstract.
 */
using App.Game.Arena.View;

namespace App.Game.Arena.View {
    public sealed class EntityDefaultView : EntityViewAbstract {
    }
}
