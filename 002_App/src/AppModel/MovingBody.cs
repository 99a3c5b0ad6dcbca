using System;
using BW;
using BW.Types;


namespace AppModel
{
/// <summary>
/// Client mirror of a server MovingBody: its type and packed position, passed on to
/// IMovingBodyExtension implementations.
/// </summary>
public class MovingBody : BW.Entity
{

	private int callableExtensionsNum_ = 0;
	private IMovingBodyExtension[] callableExtensions_ = new IMovingBodyExtension[8] {null, null, null, null, null, null, null, null};


	protected ushort kbodyTypeID_;
	protected uint position2_;

    public MovingBody(BW.ConnectionWithModel connection):
        base(connection)
    {
    }

	public override string entityTypeName
	{
		get { return "MovingBody"; }
	}

	public ushort kbodyTypeID
	{
		get { return kbodyTypeID_; }
	}

	public uint position2
	{
		get { return position2_; }
	}

	protected override bool initBasePlayerFromStream(BinaryIStream stream)
	{
		return !stream.error;
	}


	protected override bool initCellPlayerFromStream(BinaryIStream stream)
	{

		stream.read(ref kbodyTypeID_);
		stream.read(ref position2_);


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
			case 0:
				stream.read(ref kbodyTypeID_);
				if (shouldCallback) callPropertyChange("kbodyTypeID");
				break;
			case 1:
				stream.read(ref position2_);
				if (shouldCallback) callPropertyChange("position2");
				break;
		}
	}

    protected override void onMethod(int methodID, BinaryIStream stream)
    {
		switch(methodID)
		{
			default:
				BW.Log.ERROR_MSG("MovingBody.onMethod: Unknown method " + methodID);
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

		BW.Log.ERROR_MSG("MovingBody.getMethodStreamSize: Unknown method " + methodID);
		return 0;
	}

    protected override int getPropertyStreamSize(int propertyID)
    {
		switch(propertyID)
		{
			case 0:
				return 2;
			case 1:
				return 4;

		}

		BW.Log.ERROR_MSG("MovingBody.getPropertyStreamSize: Unknown property " + propertyID);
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
			if (defaultExt is IMovingBodyExtension)
				callableExtensions_[callableExtensionsNum_++] = defaultExt as IMovingBodyExtension;
		}
	}

	private void callPropertyChange(string propertyName)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IMovingBodyExtension ext = callableExtensions_[i];
			ext.onPropertyChange(propertyName);
		}
	}

	private void onSinglePropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Single, stream);
		int propertyID = (int)nestedPropertyChange.readNextIndex (2);

		if (nestedPropertyChange.isFinished)
		{
			this.onProperty(propertyID, stream, false);
			return;
		}

		Log.ERROR_MSG("Invalid property change on MovingBody, index = " + propertyID);
	}

	private void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Slice, stream);
		int propertyID = (int)nestedPropertyChange.readNextIndex (2);

		Log.ERROR_MSG("Invalid sliced property change on MovingBody, index = " + propertyID);
	}
}

} // namespace AppModel
