/*
 * Wave entity callbacks, adding only property change notices to the BW base interfaces.
 */
namespace AppModel
{
    public interface IWaveExtension : BW.IEntityExtension, BW.IEntityStateCallbacks
    {
        void onPropertyChange(string propertyName);
    }
}
