/*
 * Mine entity callbacks: a jump, lightning toward a BW.Types.Vector2 target, and property changes.
 */
using BW.Types;

namespace AppModel
{
    public interface IMineExtension : BW.IEntityExtension, BW.IEntityStateCallbacks
    {
        void onJump();

        void onLightning(Vector2 targetPosition, ushort lightningType);

        void onPropertyChange(string propertyName);
    }
}
