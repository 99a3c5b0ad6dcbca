using System;
using BW;
using BW.Types;


namespace AppModel
{
/// <summary>
/// Client mirror of a server SeedController: the seed grid of an arena, yLines x xLines cells, each
/// a list of packed seed descriptors, passed on to ISeedControllerExtension implementations.
/// </summary>
public class SeedController : BW.Entity
{

	private int callableExtensionsNum_ = 0;
	private ISeedControllerExtension[] callableExtensions_ = new ISeedControllerExtension[8] {null, null, null, null, null, null, null, null};


	protected ushort xLines_;
	protected ushort yLines_;
	protected BW.StreamList<BW.StreamList<BW.StreamList<int>>> packedSeedsQuads_ = new BW.StreamList<BW.StreamList<BW.StreamList<int>>>();

    public SeedController(BW.ConnectionWithModel connection):
        base(connection)
    {
    }

	public override string entityTypeName
	{
		get { return "SeedController"; }
	}

	public ushort xLines
	{
		get { return xLines_; }
	}

	public ushort yLines
	{
		get { return yLines_; }
	}

	public BW.StreamList<BW.StreamList<BW.StreamList<int>>> packedSeedsQuads
	{
		get { return packedSeedsQuads_; }
	}

	protected override bool initBasePlayerFromStream(BinaryIStream stream)
	{
		return !stream.error;
	}


	protected override bool initCellPlayerFromStream(BinaryIStream stream)
	{

		stream.read(ref xLines_);
		stream.read(ref yLines_);
		stream.read(packedSeedsQuads_);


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
				stream.read(ref xLines_);
				if (shouldCallback) callPropertyChange("xLines");
				break;
			case 1:
				stream.read(ref yLines_);
				if (shouldCallback) callPropertyChange("yLines");
				break;
			case 2:
				stream.read(packedSeedsQuads_);
				if (shouldCallback) callPropertyChange("packedSeedsQuads");
				break;
		}
	}

    protected override void onMethod(int methodID, BinaryIStream stream)
    {
		switch(methodID)
		{
			default:
				BW.Log.ERROR_MSG("SeedController.onMethod: Unknown method " + methodID);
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

		BW.Log.ERROR_MSG("SeedController.getMethodStreamSize: Unknown method " + methodID);
		return 0;
	}

    protected override int getPropertyStreamSize(int propertyID)
    {
		switch(propertyID)
		{
			case 0:
				return 2;
			case 1:
				return 2;
			case 2:
				return -1;

		}

		BW.Log.ERROR_MSG("SeedController.getPropertyStreamSize: Unknown property " + propertyID);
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
			if (defaultExt is ISeedControllerExtension)
				callableExtensions_[callableExtensionsNum_++] = defaultExt as ISeedControllerExtension;
		}
	}

	private void callPropertyChange(string propertyName)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			ISeedControllerExtension ext = callableExtensions_[i];
			ext.onPropertyChange(propertyName);
		}
	}

	private void onSinglePropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Single, stream);
		int propertyID = (int)nestedPropertyChange.readNextIndex (3);

		if (nestedPropertyChange.isFinished)
		{
			this.onProperty(propertyID, stream, false);
			return;
		}

		switch(propertyID)
		{
			case 2:
				object argv2 = packedSeedsQuads_;
				if (!nestedPropertyChange.apply(ref argv2)) {
					Log.ERROR_MSG("Failed to set from stream: SeedController.packedSeedsQuads");
					return;
				}

				if (shouldCallback) callPropertyChange("packedSeedsQuads");

				break;

			default:
				Log.ERROR_MSG("Invalid property change on SeedController, index = " + propertyID);
				break;
		}
	}

	private void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Slice, stream);
		int propertyID = (int)nestedPropertyChange.readNextIndex (3);

		switch(propertyID)
		{
			case 2:
				object argv2 = packedSeedsQuads_;
				if (!nestedPropertyChange.apply(ref argv2)) {
					Log.ERROR_MSG("Failed to set slice from stream: SeedController.packedSeedsQuads");
					return;
				}

				if (shouldCallback) callPropertyChange("packedSeedsQuads");

				break;

			default:
				Log.ERROR_MSG("Invalid sliced property change on SeedController, index = " + propertyID);
				break;
		}
	}
}

} // namespace AppModel
