using BW;
using BW.Types;


namespace AppModel
{
namespace BaseMB
{


/// <summary>
/// Outgoing calls to the avatar's base entity.
/// </summary>
public class Avatar : ServerEntityMailBox
{

	public Avatar(BW.Entity entity):
		base(entity)
	{}

                                
	/// <summary>
	/// Ping and input are sent unreliable, and the last flag is set on them. The other calls are
	/// reliable and leave that flag unset.
	/// </summary>
	public void ping( )
	{
		// Has no arguments; starting the message is the whole send.
		BW.BinaryOStream stream = startMessage(0, true, BW.ReliableType.Unreliable, true);
		if (stream == null)
			return;
	}
        
	public void leaveArena( )
	{
		BW.BinaryOStream stream = startMessage(1, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;
	}
        
	public void input(BW.Types.Vector2 position)
	{
		BW.BinaryOStream stream = startMessage(2, true, BW.ReliableType.Unreliable, true);
		if (stream == null)
			return;

		stream.write(position);
	}
        
	/// <summary>
	/// Same payload as input, but sent with the final startMessage flag off.
	/// </summary>
	public void inputNoImmediate(BW.Types.Vector2 position)
	{
		BW.BinaryOStream stream = startMessage(3, true, BW.ReliableType.Unreliable, false);
		if (stream == null)
			return;

		stream.write(position);
	}
        
	/// <summary>
	/// The command indices here (4 to 11) differ from the Account ones, so the same command name
	/// maps to a different index.
	/// </summary>
	public void doCmdBlob(short arg0, short arg1, BW.Types.Blob arg2)
	{
		BW.BinaryOStream stream = startMessage(7, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
	}
        
	public void doCmdStr(short arg0, short arg1, string arg2)
	{
		BW.BinaryOStream stream = startMessage(8, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
	}
        
	public void doCmdInt2(short arg0, short arg1, long arg2, long arg3)
	{
		BW.BinaryOStream stream = startMessage(4, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
		stream.write(arg3);
	}
        
	public void doCmdInt3(short arg0, short arg1, long arg2, long arg3, long arg4)
	{
		BW.BinaryOStream stream = startMessage(5, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
		stream.write(arg3);
		stream.write(arg4);
	}
        
	public void doCmdInt4(short arg0, short arg1, long arg2, long arg3, int arg4, int arg5)
	{
		BW.BinaryOStream stream = startMessage(6, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
		stream.write(arg3);
		stream.write(arg4);
		stream.write(arg5);
	}
        
	public void doCmdInt2Str(short arg0, short arg1, long arg2, long arg3, string arg4)
	{
		BW.BinaryOStream stream = startMessage(9, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
		stream.write(arg3);
		stream.write(arg4);
	}
        
	public void doCmdIntArr(short arg0, short arg1, BW.StreamList<int> arg2)
	{
		BW.BinaryOStream stream = startMessage(10, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
	}
        
	public void doCmdIntArrStrArr(short arg0, short arg1, BW.StreamList<long> arg2, BW.StringList arg3)
	{
		BW.BinaryOStream stream = startMessage(11, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
		stream.write(arg3);
	}
}

} //namespace BaseMB

namespace CellMB
{


/// <summary>
/// Outgoing calls to the avatar's cell. The false second argument sends them to the cell rather
/// than the base.
/// </summary>
public class Avatar : ServerEntityMailBox
{

	public Avatar(BW.Entity entity):
		base(entity)
	{}

                                
	/// <summary>
	/// Writes the ushort, then the int target, then the variable-length list.
	/// </summary>
	public void activateAbility(ushort extraIdx, int targetID, BW.StreamList<BW.Types.Vector3> coordinates)
	{
		BW.BinaryOStream stream = startMessage(4, false, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(extraIdx);
		stream.write(targetID);
		stream.write(coordinates);
	}
        
	public void activateConsumable(ushort consumableTypeID)
	{
		BW.BinaryOStream stream = startMessage(0, false, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(consumableTypeID);
	}
        
	public void deactivateConsumable(ushort consumableTypeID)
	{
		BW.BinaryOStream stream = startMessage(1, false, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(consumableTypeID);
	}
        
	public void continuePlaying(int resurrectType)
	{
		BW.BinaryOStream stream = startMessage(3, false, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(resurrectType);
	}
        
	public void requestEmotion(ushort emotionID)
	{
		BW.BinaryOStream stream = startMessage(2, false, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(emotionID);
	}
}

} //namespace CellMB

} //namespace AppModel
