using BW;
using BW.Types;


namespace AppModel
{
namespace BaseMB
{


/// <summary>
/// Outgoing calls to the account's base. Each method starts a reliable message by method index and
/// then writes its arguments in declaration order.
/// </summary>
public class Account : ServerEntityMailBox
{

	public Account(BW.Entity entity):
		base(entity)
	{}

                                
	/// <summary>
	/// The method indices (0 to 7) are not in declaration order. Each one must match the server's
	/// method numbering.
	/// </summary>
	public void doCmdBlob(short arg0, short arg1, BW.Types.Blob arg2)
	{
		// A null stream means the message could not be started; the call is then dropped without
		// any error.
		BW.BinaryOStream stream = startMessage(3, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
	}
        
	public void doCmdStr(short arg0, short arg1, string arg2)
	{
		BW.BinaryOStream stream = startMessage(4, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
	}
        
	public void doCmdInt2(short arg0, short arg1, long arg2, long arg3)
	{
		BW.BinaryOStream stream = startMessage(0, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
		stream.write(arg3);
	}
        
	public void doCmdInt3(short arg0, short arg1, long arg2, long arg3, long arg4)
	{
		BW.BinaryOStream stream = startMessage(1, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
		stream.write(arg3);
		stream.write(arg4);
	}
        
	/// <summary>
	/// Writes two shorts, two longs and two ints, in that order.
	/// </summary>
	public void doCmdInt4(short arg0, short arg1, long arg2, long arg3, int arg4, int arg5)
	{
		BW.BinaryOStream stream = startMessage(2, true, BW.ReliableType.Reliable, false);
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
		BW.BinaryOStream stream = startMessage(5, true, BW.ReliableType.Reliable, false);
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
		BW.BinaryOStream stream = startMessage(6, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
	}
        
	public void doCmdIntArrStrArr(short arg0, short arg1, BW.StreamList<long> arg2, BW.StringList arg3)
	{
		BW.BinaryOStream stream = startMessage(7, true, BW.ReliableType.Reliable, false);
		if (stream == null)
			return;

		stream.write(arg0);
		stream.write(arg1);
		stream.write(arg2);
		stream.write(arg3);
	}
}

} //namespace BaseMB

} //namespace AppModel
