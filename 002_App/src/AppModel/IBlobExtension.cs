/*
 * Blob entity callbacks for eating, lightning, knocked bubbles, hits, eaten seeds and property
 * changes; positions are BW.Types.Vector2.
 */
using BW;
using BW.Types;

namespace AppModel
{
    public interface IBlobExtension : IEntityExtension, IEntityStateCallbacks
    {
        void ateBlob(BW.Types.Blob message);

        void onLightning(Vector2 targetPosition, ushort lightningType);

        void onKnockedBubbles(StreamList<long> bubbles);

        void onHit(ushort bulletTypeID, Vector2 position);

        void onAteSeeds(int seedControllerID, StreamList<int> seeds);

        void onPropertyChange(string propertyName);
    }
}
