/*
 * Null implementation of IFrameUpdater whose Add setter discards every view passed to it.
 */
using App.Game.Arena.View;

namespace App.Game.Arena
{
	public class FrameUpdaterDefault : IFrameUpdater
	{
		IEntityView IFrameUpdater.Add { set { } }
	}
}
