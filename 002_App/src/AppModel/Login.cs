using System;
using BW;
using BW.Types;


namespace AppModel
{
/// <summary>
/// Client mirror of the login entity. Its data arrives in the base-player stream, and its two
/// server events go to ILoginExtension implementations.
/// </summary>
public class Login : BW.Entity
{

	private int callableExtensionsNum_ = 0;
	/// <summary>
	/// Has room for eight ILoginExtension instances; more than that overflows during refresh.
	/// </summary>
	private ILoginExtension[] callableExtensions_ = new ILoginExtension[8] {null, null, null, null, null, null, null, null};


	protected string accountDBID_s_;
	protected BW.Types.Blob hardwareToken_;

    public Login(BW.ConnectionWithModel connection):
        base(connection)
    {
    }

	public override string entityTypeName
	{
		get { return "Login"; }
	}

	public string accountDBID_s
	{
		get { return accountDBID_s_; }
	}

	public BW.Types.Blob hardwareToken
	{
		get { return hardwareToken_; }
	}

	/// <summary>
	/// Login carries base data only: the account ID string followed by the hardware token blob, in
	/// that order.
	/// </summary>
	protected override bool initBasePlayerFromStream(BinaryIStream stream)
	{

		stream.read(ref accountDBID_s_);
		stream.read(ref hardwareToken_);


		return !stream.error;
	}


	/// <summary>
	/// There is no cell part, so nothing is read here.
	/// </summary>
	protected override bool initCellPlayerFromStream(BinaryIStream stream)
	{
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

	protected override void onProperty(int propertyID, BinaryIStream stream, bool shouldCallback)
	{
		switch(propertyID)
		{
			case 0:
				stream.read(ref accountDBID_s_);
				if (shouldCallback) callPropertyChange("accountDBID_s");
				break;
			case 1:
				stream.read(ref hardwareToken_);
				if (shouldCallback) callPropertyChange("hardwareToken");
				break;
		}
	}

    /// <summary>
    /// The kick argument is a 2-byte short and the queue number is an 8-byte ulong, which matches
    /// getMethodStreamSize.
    /// </summary>
    protected override void onMethod(int methodID, BinaryIStream stream)
    {
		switch(methodID)
		{
			case 0:
				short arg0_0 = 0;
				stream.read(ref arg0_0);
				this.onKickedFromServer(arg0_0);
				break;
			case 1:
				ulong arg0_1 = 0;
				stream.read(ref arg0_1);
				this.receiveLoginQueueNumber(arg0_1);
				break;

			default:
				BW.Log.ERROR_MSG("Login.onMethod: Unknown method " + methodID);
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
				return 2;
			case 1:
				return 8;

		}

		BW.Log.ERROR_MSG("Login.getMethodStreamSize: Unknown method " + methodID);
		return 0;
	}

    /// <summary>
    /// Both properties are variable length, a string and a blob.
    /// </summary>
    protected override int getPropertyStreamSize(int propertyID)
    {
		switch(propertyID)
		{
			case 0:
				return -1;
			case 1:
				return -1;

		}

		BW.Log.ERROR_MSG("Login.getPropertyStreamSize: Unknown property " + propertyID);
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
			if (defaultExt is ILoginExtension)
				callableExtensions_[callableExtensionsNum_++] = defaultExt as ILoginExtension;
		}
	}

	private void onKickedFromServer(short arg0)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			ILoginExtension ext = callableExtensions_[i];
			ext.onKickedFromServer(arg0);
		}
	}

	private void receiveLoginQueueNumber(ulong arg0)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			ILoginExtension ext = callableExtensions_[i];
			ext.receiveLoginQueueNumber(arg0);
		}
	}

	private void callPropertyChange(string propertyName)
	{
		for(int i = 0; i < callableExtensionsNum_; ++i)
		{
			ILoginExtension ext = callableExtensions_[i];
			ext.onPropertyChange(propertyName);
		}
	}

	private void onSinglePropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Single, stream);
		// 2 is the Login property count (IDs 0 and 1).
		int propertyID = (int)nestedPropertyChange.readNextIndex (2);
		
		if (nestedPropertyChange.isFinished)
		{
			this.onProperty(propertyID, stream, false);
			return;
		}

		Log.ERROR_MSG("Invalid property change on Login, index = " + propertyID);
	}

	private void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
	{
		BW.NestedPropertyChange nestedPropertyChange = new NestedPropertyChange (NestedPropertyChange.ChangeType.Slice, stream);
		// Neither Login property is a list, so every slice change is logged as invalid.
		int propertyID = (int)nestedPropertyChange.readNextIndex (2);

		Log.ERROR_MSG("Invalid sliced property change on Login, index = " + propertyID);
	}
}

} // namespace AppModel
