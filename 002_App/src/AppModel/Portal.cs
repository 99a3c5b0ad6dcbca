using System;
using BW;
using BW.Types;


namespace AppModel
{
/// <summary>
/// Client mirror of a server Portal: it has no client properties or methods, only the state
/// callbacks of IPortalExtension.
/// </summary>
public class Portal : BW.Entity
{

	private int callableExtensionsNum_ = 0;
	private IPortalExtension[] callableExtensions_ = new IPortalExtension[8] {null, null, null, null, null, null, null, null};



    public Portal(BW.ConnectionWithModel connection):
        base(connection)
    {
    }

	public override string entityTypeName
	{
		get { return "Portal"; }
	}

	protected override bool initBasePlayerFromStream(BinaryIStream stream)
	{
		return !stream.error;
	}


	protected override bool initCellPlayerFromStream(BinaryIStream stream)
	{



		return !stream.error;
	}

	protected override void createExtension(EntityExtensionFactoryBase factory)
	{
		EntityExtensionFactory theFactory = factory as EntityExtensionFactory;

		if (theFactory == null)
			return;

		IEntityExtension ext = theFactory.createForEntity(this);

		if (ext != null && factory.slot >= 0)
		{
			setExtension(ext, factory.slot);
		}
	}

	protected override void onProperty(int propertyID, BinaryIStream stream, bool shouldCallback)
	{
		switch(propertyID)
		{
		}
	}

    protected override void onMethod(int methodID, BinaryIStream stream)
    {
		switch(methodID)
		{
			default:
				BW.Log.ERROR_MSG("Portal.onMethod: Unknown method " + methodID);
                break;
        }
	}

    protected override void onNestedProperty(BinaryIStream stream, bool isSlice, bool shouldCallback)
    {
        if (isSlice)
        {
            this.onSlicedPropertyChange(stream, shouldCallback);
        }
        else
        {
            this.onSinglePropertyChange(stream, shouldCallback);
        }
    }

    protected override int getMethodStreamSize(int methodID)
    {
		switch(methodID)
		{

		}

		BW.Log.ERROR_MSG("Portal.getMethodStreamSize: Unknown method " + methodID);
		return 0;
	}

    protected override int getPropertyStreamSize(int propertyID)
    {
		switch(propertyID)
		{

		}

		BW.Log.ERROR_MSG("Portal.getPropertyStreamSize: Unknown property " + propertyID);
		return 0;
	}

	protected override void onExtensionAdded(int slot, IEntityExtension ext)
	{
		refreshCallableExtensions();
	}
	
	protected override void onExtensionRemoved(int slot, IEntityExtension ext)
	{
		refreshCallableExtensions();
	}
	
	protected override void onExtensionsCleared()
	{
		callableExtensionsNum_ = 0;
	}
	
	private void refreshCallableExtensions()
	{
		callableExtensionsNum_ = 0;
		foreach(IEntityExtension defaultExt in extensions_)
		{
			if (defaultExt is IPortalExtension)
				callableExtensions_[callableExtensionsNum_++] = defaultExt as IPortalExtension;
		}
	}

	private void callPropertyChange(string propertyName)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IPortalExtension ext = callableExtensions_[i];
			ext.onPropertyChange(propertyName);
		}
	}

	private void onSinglePropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Single, stream);
		int propertyID = (int)nestedPropertyChange.readNextIndex (0);

		if (nestedPropertyChange.isFinished)
		{
			this.onProperty(propertyID, stream, false);
			return;
		}

		Log.ERROR_MSG("Invalid property change on Portal, index = " + propertyID);
	}

	private void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Slice, stream);
		int propertyID = (int)nestedPropertyChange.readNextIndex (0);

		Log.ERROR_MSG("Invalid sliced property change on Portal, index = " + propertyID);
	}
}

} // namespace AppModel
