/*
 * Portal entity callbacks, adding only property change notices to the BW base interfaces.
 */
namespace AppModel
{
    public interface IPortalExtension : BW.IEntityExtension, BW.IEntityStateCallbacks
    {
        void onPropertyChange(string propertyName);
    }
}
