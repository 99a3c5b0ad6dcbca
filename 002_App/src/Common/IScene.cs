/*
 * Describes a scene by a read-only integer index and a name.
 */
namespace Common
{
	public interface IScene
	{
		int    Index { get; }
		string Name  { get; }
	}
}
