/*
 * A MovingBodyModel with no behaviour of its own.
 */
namespace App.Game.Arena.Model
{
    using App.Game.Arena.View;
    using BW;
    public sealed class AnchorModel : MovingBodyModel
    {
        public AnchorModel() : base()
        {
        }
    }
}
