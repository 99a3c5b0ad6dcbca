using System;
using BW;
using BW.Types;


namespace AppModel
{
/// <summary>
/// Client mirror of a server Vortex: its type and radius, passed on to IVortexExtension
/// implementations.
/// </summary>
public class Vortex : BW.Entity
{

	private int callableExtensionsNum_ = 0;
	private IVortexExtension[] callableExtensions_ = new IVortexExtension[8] {null, null, null, null, null, null, null, null};


	protected ushort typeVortex_;
	protected float size_;

    public Vortex(BW.ConnectionWithModel connection):
        base(connection)
    {
    }

	public override string entityTypeName
	{
		get { return "Vortex"; }
	}

	public ushort typeVortex
	{
		get { return typeVortex_; }
	}

	public float size
	{
		get { return size_; }
	}

	protected override bool initBasePlayerFromStream(BinaryIStream stream)
	{
		return !stream.error;
	}


	protected override bool initCellPlayerFromStream(BinaryIStream stream)
	{

		stream.read(ref typeVortex_);
		stream.read(ref size_);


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
				stream.read(ref typeVortex_);
				if (shouldCallback) callPropertyChange("typeVortex");
				break;
			case 1:
				stream.read(ref size_);
				if (shouldCallback) callPropertyChange("size");
				break;
		}
	}

    protected override void onMethod(int methodID, BinaryIStream stream)
    {
		switch(methodID)
		{
			default:
				BW.Log.ERROR_MSG("Vortex.onMethod: Unknown method " + methodID);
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

		BW.Log.ERROR_MSG("Vortex.getMethodStreamSize: Unknown method " + methodID);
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

		BW.Log.ERROR_MSG("Vortex.getPropertyStreamSize: Unknown property " + propertyID);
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
			if (defaultExt is IVortexExtension)
				callableExtensions_[callableExtensionsNum_++] = defaultExt as IVortexExtension;
		}
	}

	private void callPropertyChange(string propertyName)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IVortexExtension ext = callableExtensions_[i];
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

		Log.ERROR_MSG("Invalid property change on Vortex, index = " + propertyID);
	}

	private void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Slice, stream);
		int propertyID = (int)nestedPropertyChange.readNextIndex (2);

		Log.ERROR_MSG("Invalid sliced property change on Vortex, index = " + propertyID);
	}
}

} // namespace AppModel
