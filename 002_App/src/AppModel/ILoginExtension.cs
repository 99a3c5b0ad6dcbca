/*
 * Login entity callbacks: a kick with a short code, a ulong queue number, and property changes.
 */
namespace AppModel
{
    public interface ILoginExtension : BW.IEntityExtension, BW.IEntityStateCallbacks
    {
        void onKickedFromServer(short arg0);

        void receiveLoginQueueNumber(ulong arg0);

        void onPropertyChange(string propertyName);
    }
}
