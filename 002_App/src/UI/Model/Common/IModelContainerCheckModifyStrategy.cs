/*
 * Update strategy extended with a CanRemove check on a key and value pair.
 */
namespace UI.Model.Common
{
	public interface IModelContainerCheckModifyStrategy<TKey, TValue, TPdataElement> : IModelContainerUpdateStrategy<TKey, TValue, TPdataElement>
	{
		bool CanRemove(TKey key, TValue value);
	}
}
