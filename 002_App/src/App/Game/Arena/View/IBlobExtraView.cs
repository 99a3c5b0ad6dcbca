/*
 * View attached to a BlobView by Start, with a uint id, equality, Stop and a per-frame update.
 */
using System;

namespace App.Game.Arena.View
{
    public interface IBlobExtraView : IEquatable<IBlobExtraView>
    {
        uint             Id { get; }

        IBlobExtraView   Start(uint id, BlobView view, params object[] param);

        void             Stop();

        void             FrameUpdate(float serverTime, float clientTime, float deltaTime);
    }
}
