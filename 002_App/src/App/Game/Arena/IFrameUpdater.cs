/*
 * Write-only Add property that hands an entity view to the frame updater.
 */
using App.Game.Arena.View;

namespace App.Game.Arena
{
    public interface IFrameUpdater
    {
        IEntityView Add { set; }
    }
}
