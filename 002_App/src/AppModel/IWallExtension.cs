/*
 * Wall entity callbacks, adding only property change notices to the BW base interfaces.
 */
namespace AppModel
{
    public interface IWallExtension : BW.IEntityExtension, BW.IEntityStateCallbacks
    {
        void onPropertyChange(string propertyName);
    }
}
