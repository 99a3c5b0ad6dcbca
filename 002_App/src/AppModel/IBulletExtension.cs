/*
 * Bullet entity callbacks: an explosion at a BW.Types.Vector2 position, and property changes.
 */
using BW.Types;

namespace AppModel
{
    public interface IBulletExtension : BW.IEntityExtension, BW.IEntityStateCallbacks
    {
        void onExplosion(Vector2 position);

        void onPropertyChange(string propertyName);
    }
}
