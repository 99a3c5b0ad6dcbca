using System;
using BW;
using BW.Types;


namespace AppModel
{
/// <summary>
/// Client mirror of a server Blob entity: the cell stream fills its state, property updates
/// overwrite fields by ID, and remote method calls fan out to every attached IBlobExtension.
/// </summary>
public class Blob : BW.Entity
{

	private int callableExtensionsNum_ = 0;
	/// <summary>
	/// Fixed at eight entries; refreshCallableExtensions writes past the end if more than eight
	/// attached extensions implement IBlobExtension.
	/// </summary>
	private IBlobExtension[] callableExtensions_ = new IBlobExtension[8] {null, null, null, null, null, null, null, null};


	protected string region_;
	protected BW.Types.Blob name_;
	protected uint position2_;
	protected float size_;
	protected ushort blobTypeID_;
	protected ushort teamID_;
	protected BW.StreamList<ushort> eqs_ = new StreamList<ushort>();
	protected int cellAvatarParentID_;
	protected int mainBlobID_;
	protected long flagsActiveExtras_;
	protected BW.StreamList<int> massSoakBlobID_ = new StreamList<int>();
	protected float splitByTail_;
	protected ushort division_;
	protected uint referrerLevel_;
	protected uint extraData_;

    public Blob(BW.ConnectionWithModel connection):
        base(connection)
    {
    }

	public override string entityTypeName
	{
		get { return "Blob"; }
	}

	public string region
	{
		get { return region_; }
	}

	public BW.Types.Blob name
	{
		get { return name_; }
	}

	public uint position2
	{
		get { return position2_; }
	}

	public float size
	{
		get { return size_; }
	}

	public ushort blobTypeID
	{
		get { return blobTypeID_; }
	}

	public ushort teamID
	{
		get { return teamID_; }
	}

	public BW.StreamList<ushort> eqs
	{
		get { return eqs_; }
	}

	public int cellAvatarParentID
	{
		get { return cellAvatarParentID_; }
	}

	public int mainBlobID
	{
		get { return mainBlobID_; }
	}

	public long flagsActiveExtras
	{
		get { return flagsActiveExtras_; }
	}

	public BW.StreamList<int> massSoakBlobID
	{
		get { return massSoakBlobID_; }
	}

	public float splitByTail
	{
		get { return splitByTail_; }
	}

	public ushort division
	{
		get { return division_; }
	}

	public uint referrerLevel
	{
		get { return referrerLevel_; }
	}

	public uint extraData
	{
		get { return extraData_; }
	}

	/// <summary>
	/// The Blob's base part sends no data, so this only reports an earlier stream error.
	/// </summary>
	protected override bool initBasePlayerFromStream(BinaryIStream stream)
	{
		return !stream.error;
	}


	/// <summary>
	/// The read order here is the wire order of the cell data, and it differs from the property ID
	/// order used by onProperty. Reordering these reads shifts every field that follows.
	/// </summary>
	protected override bool initCellPlayerFromStream(BinaryIStream stream)
	{

		stream.read(ref region_);
		stream.read(ref name_);
		stream.read(ref position2_);
		stream.read(ref size_);
		stream.read(ref blobTypeID_);
		stream.read(ref teamID_);
		stream.read(eqs_);
		stream.read(ref cellAvatarParentID_);
		stream.read(ref mainBlobID_);
		stream.read(ref flagsActiveExtras_);
		stream.read(massSoakBlobID_);
		stream.read(ref splitByTail_);
		stream.read(ref division_);
		stream.read(ref referrerLevel_);
		stream.read(ref extraData_);


		// The reads do not stop early; a short stream shows up only as stream.error at the end,
		// and every field after the failure point holds whatever read left in it.
		return !stream.error;
	}

	/// <summary>
	/// Extensions come only from an EntityExtensionFactory with a non-negative slot. Any other
	/// factory type, or a null result, leaves the entity without an extension.
	/// </summary>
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
	/// IDs are property indices, not declaration order; for example region is 11 and blobTypeID is
	/// 0. An unknown ID reads nothing and leaves the stream where it is.
	/// </summary>
	protected override void onProperty(int propertyID, BinaryIStream stream, bool shouldCallback)
	{
		switch(propertyID)
		{
			case 11:
				stream.read(ref region_);
				if (shouldCallback) callPropertyChange("region");
				break;
			case 12:
				stream.read(ref name_);
				if (shouldCallback) callPropertyChange("name");
				break;
			case 3:
				stream.read(ref position2_);
				if (shouldCallback) callPropertyChange("position2");
				break;
			case 4:
				stream.read(ref size_);
				if (shouldCallback) callPropertyChange("size");
				break;
			case 0:
				stream.read(ref blobTypeID_);
				if (shouldCallback) callPropertyChange("blobTypeID");
				break;
			case 1:
				stream.read(ref teamID_);
				if (shouldCallback) callPropertyChange("teamID");
				break;
			case 13:
				stream.read(eqs_);
				if (shouldCallback) callPropertyChange("eqs");
				break;
			case 5:
				stream.read(ref cellAvatarParentID_);
				if (shouldCallback) callPropertyChange("cellAvatarParentID");
				break;
			case 6:
				stream.read(ref mainBlobID_);
				if (shouldCallback) callPropertyChange("mainBlobID");
				break;
			case 10:
				stream.read(ref flagsActiveExtras_);
				if (shouldCallback) callPropertyChange("flagsActiveExtras");
				break;
			case 14:
				stream.read(massSoakBlobID_);
				if (shouldCallback) callPropertyChange("massSoakBlobID");
				break;
			case 7:
				stream.read(ref splitByTail_);
				if (shouldCallback) callPropertyChange("splitByTail");
				break;
			case 2:
				stream.read(ref division_);
				if (shouldCallback) callPropertyChange("division");
				break;
			case 8:
				stream.read(ref referrerLevel_);
				if (shouldCallback) callPropertyChange("referrerLevel");
				break;
			case 9:
				stream.read(ref extraData_);
				if (shouldCallback) callPropertyChange("extraData");
				break;
		}
	}

    /// <summary>
    /// Arguments are read in parameter order before dispatch; for onHit the ushort comes first and
    /// for onLightning the Vector2 comes first.
    /// </summary>
    protected override void onMethod(int methodID, BinaryIStream stream)
    {
		switch(methodID)
		{
			case 2:
				BW.Types.Blob arg2_0 = null;
				stream.read(ref arg2_0);
				this.ateBlob(arg2_0);
				break;
			case 0:
				BW.Types.Vector2 arg0_1 = new BW.Types.Vector2();
				stream.read(ref arg0_1);
				ushort arg1_1 = 0;
				stream.read(ref arg1_1);
				this.onLightning(arg0_1, arg1_1);
				break;
			case 3:
				BW.StreamList<long> arg0_2 = new StreamList<long>();
				stream.read(arg0_2);
				this.onKnockedBubbles(arg0_2);
				break;
			case 1:
				ushort arg0_4 = 0;
				stream.read(ref arg0_4);
				BW.Types.Vector2 arg1_4 = new BW.Types.Vector2();
				stream.read(ref arg1_4);
				this.onHit(arg0_4, arg1_4);
				break;
			case 4:
				int arg0_5 = 0;
				stream.read(ref arg0_5);
				BW.StreamList<int> arg1_5 = new StreamList<int>();
				stream.read(arg1_5);
				this.onAteSeeds(arg0_5, arg1_5);
				break;

			default:
				BW.Log.ERROR_MSG("Blob.onMethod: Unknown method " + methodID);
                break;
        }
	}

    /// <summary>
    /// A slice change replaces a range of a list property; any other nested change goes to the
    /// single-change path.
    /// </summary>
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
    /// Fixed sizes in bytes, or -1 for variable length. Both 10-byte methods carry a Vector2 (8)
    /// plus a ushort (2). Unknown IDs log an error and return 0.
    /// </summary>
    protected override int getMethodStreamSize(int methodID)
    {
		switch(methodID)
		{
			case 2:
				return -1;
			case 0:
				return 10;
			case 3:
				return -1;
			case 1:
				return 10;
			case 4:
				return -1;

		}

		BW.Log.ERROR_MSG("Blob.getMethodStreamSize: Unknown method " + methodID);
		return 0;
	}

    /// <summary>
    /// Each size must match the type read in onProperty: ushort is 2, int, uint and float are 4,
    /// long is 8, and strings, blobs and lists are -1.
    /// </summary>
    protected override int getPropertyStreamSize(int propertyID)
    {
		switch(propertyID)
		{
			case 11:
				return -1;
			case 12:
				return -1;
			case 3:
				return 4;
			case 4:
				return 4;
			case 0:
				return 2;
			case 1:
				return 2;
			case 13:
				return -1;
			case 5:
				return 4;
			case 6:
				return 4;
			case 10:
				return 8;
			case 14:
				return -1;
			case 7:
				return 4;
			case 2:
				return 2;
			case 8:
				return 4;
			case 9:
				return 4;

		}

		BW.Log.ERROR_MSG("Blob.getPropertyStreamSize: Unknown property " + propertyID);
		return 0;
	}

	/// <summary>
	/// Adding or removing any extension rebuilds the whole callable list so that it stays in slot
	/// order.
	/// </summary>
	protected override void onExtensionAdded(int slot, IEntityExtension ext)
	{
		refreshCallableExtensions();
	}
	
	protected override void onExtensionRemoved(int slot, IEntityExtension ext)
	{
		refreshCallableExtensions();
	}
	
	/// <summary>
	/// Only the count is reset; old references stay in the array but are never reached, because
	/// every loop stops at callableExtensionsNum_.
	/// </summary>
	protected override void onExtensionsCleared()
	{
		callableExtensionsNum_ = 0;
	}
	
	/// <summary>
	/// Keeps only extensions that implement IBlobExtension, so the dispatch loops need no type
	/// check per call.
	/// </summary>
	private void refreshCallableExtensions()
	{
		callableExtensionsNum_ = 0;
		foreach(IEntityExtension defaultExt in extensions_)
		{
			if (defaultExt is IBlobExtension)
				callableExtensions_[callableExtensionsNum_++] = defaultExt as IBlobExtension;
		}
	}

	private void ateBlob(BW.Types.Blob message)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IBlobExtension ext = callableExtensions_[i];
			ext.ateBlob(message);
		}
	}

	private void onLightning(BW.Types.Vector2 targetPosition, ushort lightningType)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IBlobExtension ext = callableExtensions_[i];
			ext.onLightning(targetPosition, lightningType);
		}
	}

	private void onKnockedBubbles(BW.StreamList<long> bubbles)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IBlobExtension ext = callableExtensions_[i];
			ext.onKnockedBubbles(bubbles);
		}
	}

	private void onHit(ushort bulletTypeID, BW.Types.Vector2 position)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IBlobExtension ext = callableExtensions_[i];
			ext.onHit(bulletTypeID, position);
		}
	}

	private void onAteSeeds(int seedControllerID, BW.StreamList<int> seeds)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IBlobExtension ext = callableExtensions_[i];
			ext.onAteSeeds(seedControllerID, seeds);
		}
	}

	/// <summary>
	/// Called after a field has already been updated, so extensions read the new value through the
	/// getters.
	/// </summary>
	private void callPropertyChange(string propertyName)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			IBlobExtension ext = callableExtensions_[i];
			ext.onPropertyChange(propertyName);
		}
	}

	private void onSinglePropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Single, stream);
		// 15 is the number of Blob properties (IDs 0 to 14), which bounds the index read from the
		// change path.
		int propertyID = (int)nestedPropertyChange.readNextIndex (15);
		
		// A path that ends at the top level replaces the whole property. That goes through
		// onProperty with callbacks off, so in this case no change notification is sent.
		if (nestedPropertyChange.isFinished)
		{
			this.onProperty(propertyID, stream, false);
			return;
		}


		// Only the two list properties, eqs (13) and massSoakBlobID (14), can take an
		// element-level change.
		switch(propertyID)
		{
			case 13:
				// The list is boxed by reference, so apply changes eqs_ in place.
				object argv0 = eqs_;
				if (!nestedPropertyChange.apply(ref argv0)) {
					Log.ERROR_MSG("Failed to set %s from stream\nBlob.eqs");
					return;
				}

				if (shouldCallback) callPropertyChange("eqs");

				break;
			case 14:
				object argv1 = massSoakBlobID_;
				if (!nestedPropertyChange.apply(ref argv1)) {
					Log.ERROR_MSG("Failed to set %s from stream\nBlob.massSoakBlobID");
					return;
				}

				if (shouldCallback) callPropertyChange("massSoakBlobID");

				break;

			default:
				Log.ERROR_MSG("Invalid property change on Blob, index = " + propertyID);
				break;
		}
	}

	private void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Slice, stream);
		// There is no isFinished check, because a slice always targets a list, and only IDs 13 and
		// 14 are lists.
		int propertyID = (int)nestedPropertyChange.readNextIndex (15);

		switch(propertyID)
		{
			case 13:
				object argv0 = eqs_;
				if (!nestedPropertyChange.apply(ref argv0)) {
					Log.ERROR_MSG("Failed to set slice for %s from stream Blob.eqs");
					return;
				}

				if (shouldCallback) callPropertyChange("eqs");

				break;
			case 14:
				object argv1 = massSoakBlobID_;
				if (!nestedPropertyChange.apply(ref argv1)) {
					Log.ERROR_MSG("Failed to set slice for %s from stream Blob.massSoakBlobID");
					return;
				}

				if (shouldCallback) callPropertyChange("massSoakBlobID");

				break;

			default:
				Log.ERROR_MSG("Invalid sliced property change on Blob, index = " + propertyID);
				break;
		}
	}
}

} // namespace AppModel
