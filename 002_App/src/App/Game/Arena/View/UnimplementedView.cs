using App.Game.Arena.View;

namespace App.Game.Arena.View {
    /// <summary>
    /// Fallback view with no behaviour of its own.
    /// </summary>
    public sealed class UnimplementedView : EntityViewAbstract {
    }
}
