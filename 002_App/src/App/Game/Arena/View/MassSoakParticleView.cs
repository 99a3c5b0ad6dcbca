/*
 * Entity view that opts out of frame updates.
 */
using App.Game.Arena.View;


namespace App.Game.Arena.View {
    public sealed class MassSoakParticleView : EntityViewAbstract { 
        public override bool IsFrameUpdate { get { return false; } }
    }
}
