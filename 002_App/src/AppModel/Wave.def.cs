/*
 * Client-side Wave entity holding a list of coordinates and a width. Both are read from cell data
 * at creation, then updated by property messages (ID 1 for coordinates, 0 for width) or by nested
 * single-field or slice changes to coordinates. After an update, each attached extension
 * implementing IWaveExtension gets the property name when shouldCallback is set. Extensions come
 * from EntityExtensionFactory.createForEntity(Wave), and the list of callable ones is rebuilt
 * whenever one is added or removed. Wave has no remote methods, so every method ID is logged as
 * unknown.
 */
#pragma warning disable 0642
using System;
using BW;
using BW.Types;
namespace AppModel
{
public class Wave : Entity
{
    /// <summary>
    /// The field is never reassigned, so stream reads and nested changes update this one list, and
    /// the coordinates getter keeps returning it.
    /// </summary>
    protected BW.StreamList<Vector3> coordinates_ = new BW.StreamList<Vector3> ();
    protected Single width_ = 0.0f;
    private int callableExtensionsNum_ = 0;
    /// <summary>
    /// Fixed capacity of eight. refreshCallableExtensions fills it from index 0, and
    /// callableExtensionsNum_ counts the valid entries.
    /// </summary>
    private IWaveExtension[] callableExtensions_ = new IWaveExtension[8];
    public Wave (ConnectionWithModel connection) : base (connection)
    {
    }

    public override string entityTypeName {
        get { return "Wave";}
    }


    public BW.StreamList<Vector3> coordinates
    {
        get{ return this.coordinates_; }
    }

    public Single width
    {
        get{ return this.width_; }
    }


    /// <summary>
    /// Base data carries no Wave properties; only the stream's error state is reported.
    /// </summary>
    protected override bool initBasePlayerFromStream (BW.BinaryIStream stream)
    {
        return !stream.error;
    }


    /// <summary>
    /// Cell data holds coordinates first, then width, though their property IDs run in the opposite
    /// order (1 and 0).
    /// </summary>
    protected override bool initCellPlayerFromStream (BW.BinaryIStream stream)
    {
        stream.read (this.coordinates_);
        stream.read (ref width_);
        return !stream.error;
    }

    protected override void createExtension (BW.EntityExtensionFactoryBase factory)
    {
        
        // Other factory types return without attaching anything.
        var concreteFactory = factory as EntityExtensionFactory;
        if (concreteFactory == null) {
            return;
        }

        // The Wave overload is chosen at compile time. The base factory returns null, so an
        // extension is attached only when a subclass overrides it and the slot is non-negative.
        var extension = concreteFactory.createForEntity (this);
        if (extension != null && factory.slot >= 0) {
            setExtension (extension, factory.slot);
        }
    }

    /// <summary>
    /// Replaces a whole property by ID and, when shouldCallback is set, tells extensions by name;
    /// an unknown ID is ignored.
    /// </summary>
    protected override void onProperty (int propertyID, BW.BinaryIStream stream, bool shouldCallback)
    {
        switch (propertyID)
        {
            case 1:
                stream.read (this.coordinates_);
                if (shouldCallback) {
                    callPropertyChange ("coordinates");
                }
                break;
            case 0:
                stream.read (ref width_);
                if (shouldCallback) {
                    callPropertyChange ("width");
                }
                break;
            default:
                break;
        }
    }

    protected override void onMethod (int methodID, BW.BinaryIStream stream)
    {
         switch(methodID)
         {
             default:
             Log.ERROR_MSG("Wave.onMethod: Unknown method " + methodID);
             break;
         }
    }

    protected override void onNestedProperty (BW.BinaryIStream stream, bool isSlice, bool shouldCallback)
    {
        if (isSlice) {
            onSlicedPropertyChange (stream, shouldCallback);
        } else {
            onSinglePropertyChange (stream, shouldCallback);
        }
    }

    /// <summary>
    /// Wave declares no methods, so every ID logs an error and gets size 0.
    /// </summary>
    protected override int getMethodStreamSize (int methodID)
    {
        switch(methodID)
        {
            default:
            Log.ERROR_MSG("Wave.getMethodStreamSize: Unknown method " + methodID);
            break;
        }
        return 0;
    }

    /// <summary>
    /// Coordinates gets -1 and width gets 4, the size in bytes of a Single.
    /// </summary>
    protected override int getPropertyStreamSize (int propertyID)
    {
        switch (propertyID) {
            case 1:
            return -1;
            case 0:
            return 4;
            default:
            Log.ERROR_MSG ("Wave.getPropertyStreamSize: Unknown property " + propertyID);
            break;
        }
        return 0;
    }

    protected override void onExtensionAdded (int slot, BW.IEntityExtension ext)
    {
        refreshCallableExtensions ();
    }

    protected override void onExtensionRemoved (int slot, BW.IEntityExtension ext)
    {
        refreshCallableExtensions ();
    }

    protected override void onExtensionsCleared ()
    {
        // Only the count is reset; old array entries stay, but callPropertyChange never reads past
        // the count.
        callableExtensionsNum_ = 0;
    }

    /// <summary>
    /// Rebuilds from the base extensions_ in their order, keeping only those that implement
    /// IWaveExtension.
    /// </summary>
    private void refreshCallableExtensions ()
    {
        callableExtensionsNum_ = 0;
        foreach (var ext in extensions_) {
    
            if (ext is IWaveExtension) {
                callableExtensions_[callableExtensionsNum_++] = ext as IWaveExtension;
            }
        }
    }

    private void callPropertyChange (string propertyName)
    {
        for(int i = 0; i < callableExtensionsNum_; ++i)
        {
            var ext = callableExtensions_[i];
            ext.onPropertyChange (propertyName);
        }
    }

    /// <summary>
    /// readNextIndex(2) covers the two properties. When the path ends at the top-level index, the
    /// whole property is re-read through onProperty with shouldCallback false, so no extension is
    /// told of it here. Otherwise only coordinates, the list, can take a deeper change; width is
    /// rejected and logged.
    /// </summary>
    private void onSinglePropertyChange (BW.BinaryIStream stream, bool shouldCallback)
    {
        var propertyChange = new NestedPropertyChange(NestedPropertyChange.ChangeType.SingleField, stream);
        int index = (int)propertyChange.readNextIndex(2);
        if (propertyChange.isFinished) {
            onProperty(index, stream, false);
            return;
        }
        switch (index) {
            case 1:{
                    object property = this.coordinates_;
                    if (!propertyChange.apply (ref property)) {
                        Log.ERROR_MSG("Failed to set %s from stream\n" + "Wave.coordinates");
                        return;
                    } else {
                        if (shouldCallback) {
                            callPropertyChange ("coordinates");
                        }
                        break;
                    }
                }
            default:
                Log.ERROR_MSG("Invalid property change on Wave, index = " + index);
            break;
        }
    }

    /// <summary>
    /// Slices apply only to coordinates, the one list property. Unlike the single-field case,
    /// isFinished is not checked.
    /// </summary>
    private void onSlicedPropertyChange (BW.BinaryIStream stream, bool shouldCallback)
    {
        var propertyChange = new NestedPropertyChange(NestedPropertyChange.ChangeType.Slice, stream);
        int index = (int)propertyChange.readNextIndex(2);
        switch (index) {
            case 1:{
                    object property = this.coordinates_;
                    if (!propertyChange.apply (ref property)) {
                        Log.ERROR_MSG("Failed to set slice for %s from stream " +
                            "Wave.coordinates");
                        return;
                    } else {
                        if (shouldCallback) {
                            callPropertyChange ("coordinates");
                        }
                        break;
                    }
                }
            default:
                Log.ERROR_MSG("Invalid sliced property change on Wave, index = " + index);
            break;
        }
    }

}
}
