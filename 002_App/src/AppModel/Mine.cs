using System;
using BW;
using BW.Types;


namespace AppModel
{
/// <summary>
/// Client mirror of a server Mine: its type and packed position, a jump and a lightning strike,
/// passed on to IMineExtension implementations.
/// </summary>
public class Mine : BW.Entity
{

	private int callableExtensionsNum_ = 0;
	private IMineExtension[] callableExtensions_ = new IMineExtension[8] {null, null, null, null, null, null, null, null};


	protected ushort mineTypeID_;
	protected uint position2_;

    public Mine(BW.ConnectionWithModel connection):
        base(connection)
    {
    }

	public override string entityTypeName
	{
		get { return "Mine"; }
	}

	public ushort mineTypeID
	{
		get { return mineTypeID_; }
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

		stream.read(ref mineTypeID_);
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
				stream.read(ref mineTypeID_);
				if (shouldCallback) callPropertyChange("mineTypeID");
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
			case 0:
				this.onJump();
				break;

			case 1:
				BW.Types.Vector2 arg1_0 = default(BW.Types.Vector2);
				stream.read(ref arg1_0);
				ushort arg1_1 = default(ushort);
				stream.read(ref arg1_1);
				this.onLightning(arg1_0, arg1_1);
				break;

			default:
				BW.Log.ERROR_MSG("Mine.onMethod: Unknown method " + methodID);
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
			case 0:
				return 0;
			case 1:
				return 10;

		}

		BW.Log.ERROR_MSG("Mine.getMethodStreamSize: Unknown method " + methodID);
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

		BW.Log.ERROR_MSG("Mine.getPropertyStreamSize: Unknown property " + propertyID);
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
			if (defaultExt is IMineExtension)
				callableExtensions_[callableExtensionsNum_++] = defaultExt as IMineExtension;
		}
	}

	private void onJump()
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IMineExtension ext = callableExtensions_[i];
			ext.onJump();
		}
	}

	private void onLightning(BW.Types.Vector2 targetPosition, ushort lightningType)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IMineExtension ext = callableExtensions_[i];
			ext.onLightning(targetPosition, lightningType);
		}
	}

	private void callPropertyChange(string propertyName)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IMineExtension ext = callableExtensions_[i];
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

		Log.ERROR_MSG("Invalid property change on Mine, index = " + propertyID);
	}

	private void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Slice, stream);
		int propertyID = (int)nestedPropertyChange.readNextIndex (2);

		Log.ERROR_MSG("Invalid sliced property change on Mine, index = " + propertyID);
	}
}

} // namespace AppModel
