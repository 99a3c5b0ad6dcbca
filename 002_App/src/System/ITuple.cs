/*
 * Internal tuple contract that requires an integer Size property and a ToString method.
 */
namespace System
{
	internal interface ITuple
	{
		int Size { get; }

		string ToString();
	}
}
