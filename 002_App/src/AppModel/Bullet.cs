using System;
using BW;
using BW.Types;


namespace AppModel
{
/// <summary>
/// Client mirror of a server Bullet: three cell properties and one explosion event, passed on to
/// IBulletExtension implementations.
/// </summary>
public class Bullet : BW.Entity
{

	private int callableExtensionsNum_ = 0;
	/// <summary>
	/// Holds at most eight IBulletExtension instances; a ninth overflows the array in
	/// refreshCallableExtensions.
	/// </summary>
	private IBulletExtension[] callableExtensions_ = new IBulletExtension[8] {null, null, null, null, null, null, null, null};


	protected ushort bulletTypeID_;
	protected int cellAvatarParentID_;
	protected uint position2_;

    public Bullet(BW.ConnectionWithModel connection):
        base(connection)
    {
    }

	public override string entityTypeName
	{
		get { return "Bullet"; }
	}

	public ushort bulletTypeID
	{
		get { return bulletTypeID_; }
	}

	public int cellAvatarParentID
	{
		get { return cellAvatarParentID_; }
	}

	public uint position2
	{
		get { return position2_; }
	}

	protected override bool initBasePlayerFromStream(BinaryIStream stream)
	{
		return !stream.error;
	}


	/// <summary>
	/// Wire order is bulletTypeID, cellAvatarParentID, position2, which for Bullet matches the
	/// property IDs 0 to 2.
	/// </summary>
	protected override bool initCellPlayerFromStream(BinaryIStream stream)
	{

		stream.read(ref bulletTypeID_);
		stream.read(ref cellAvatarParentID_);
		stream.read(ref position2_);


		return !stream.error;
	}

	protected override void createExtension(EntityExtensionFactoryBase factory)
	{
		EntityExtensionFactory theFactory = factory as EntityExtensionFactory;

		if (theFactory == null)
			return;

		//first create this entity extension
		IEntityExtension ext = theFactory.createForEntity(this);

		if (ext != null && factory.slot >= 0)
		{
			setExtension(ext, factory.slot);
		}
	}

	/// <summary>
	/// Unknown IDs are ignored without consuming any bytes.
	/// </summary>
	protected override void onProperty(int propertyID, BinaryIStream stream, bool shouldCallback)
	{
		switch(propertyID)
		{
			case 0:
				stream.read(ref bulletTypeID_);
				if (shouldCallback) callPropertyChange("bulletTypeID");
				break;
			case 1:
				stream.read(ref cellAvatarParentID_);
				if (shouldCallback) callPropertyChange("cellAvatarParentID");
				break;
			case 2:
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
				BW.Types.Vector2 arg0_0 = new BW.Types.Vector2();
				stream.read(ref arg0_0);
				this.onExplosion(arg0_0);
				break;

			default:
				BW.Log.ERROR_MSG("Bullet.onMethod: Unknown method " + methodID);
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

    /// <summary>
    /// The explosion argument is one Vector2, 8 bytes.
    /// </summary>
    protected override int getMethodStreamSize(int methodID)
    {
		switch(methodID)
		{
			case 0:
				return 8;

		}

		BW.Log.ERROR_MSG("Bullet.getMethodStreamSize: Unknown method " + methodID);
		return 0;
	}

    /// <summary>
    /// These sizes must agree with the field types: ushort is 2, int is 4, uint is 4.
    /// </summary>
    protected override int getPropertyStreamSize(int propertyID)
    {
		switch(propertyID)
		{
			case 0:
				return 2;
			case 1:
				return 4;
			case 2:
				return 4;

		}

		BW.Log.ERROR_MSG("Bullet.getPropertyStreamSize: Unknown property " + propertyID);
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
	
	/// <summary>
	/// Resetting the count is enough, since dispatch never reads past it.
	/// </summary>
	protected override void onExtensionsCleared()
	{
		callableExtensionsNum_ = 0;
	}
	
	private void refreshCallableExtensions()
	{
		callableExtensionsNum_ = 0;
		foreach(IEntityExtension defaultExt in extensions_)
		{
			if (defaultExt is IBulletExtension)
				callableExtensions_[callableExtensionsNum_++] = defaultExt as IBulletExtension;
		}
	}

	private void onExplosion(BW.Types.Vector2 position)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IBulletExtension ext = callableExtensions_[i];
			ext.onExplosion(position);
		}
	}

	private void callPropertyChange(string propertyName)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IBulletExtension ext = callableExtensions_[i];
			ext.onPropertyChange(propertyName);
		}
	}

	private void onSinglePropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Single, stream);
		// 3 is the Bullet property count. None of them is a container, so only a whole-property
		// replacement is valid.
		int propertyID = (int)nestedPropertyChange.readNextIndex (3);
		
		if (nestedPropertyChange.isFinished)
		{
			this.onProperty(propertyID, stream, false);
			return;
		}

		// Reached when the path goes deeper than the top level, which no scalar property supports.
		Log.ERROR_MSG("Invalid property change on Bullet, index = " + propertyID);
	}

	private void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Slice, stream);
		// The index is read only so that it can be logged; Bullet has no list property to slice.
		int propertyID = (int)nestedPropertyChange.readNextIndex (3);

		Log.ERROR_MSG("Invalid sliced property change on Bullet, index = " + propertyID);
	}
}

} // namespace AppModel
