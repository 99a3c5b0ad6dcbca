/*
 * Arena entity callbacks: a low player count notice and property changes.
 */
namespace AppModel
{
    public interface IArenaExtension : BW.IEntityExtension, BW.IEntityStateCallbacks
    {
        void onLowPlayersCount();

        void onPropertyChange(string propertyName);
    }
}
