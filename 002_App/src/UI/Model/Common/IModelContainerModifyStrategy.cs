/*
 * Adds creating a value from one element to the update and removal-check strategies.
 */
namespace UI.Model.Common
{
	public interface IModelContainerModifyStrategy<TKey, TValue, TPdataElement> : IModelContainerCheckModifyStrategy<TKey, TValue, TPdataElement>, IModelContainerUpdateStrategy<TKey, TValue, TPdataElement>
	{
		TValue CreateContainerValue(TPdataElement pdataElement);
	}
}
