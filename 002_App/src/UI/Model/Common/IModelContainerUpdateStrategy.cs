/*
 * Derives container keys from elements and refreshes stored values from PData plus the element.
 */
namespace UI.Model.Common
{
	public interface IModelContainerUpdateStrategy<TKey, TValue, TPdataElement>
	{
		TKey GetContainerKey(TPdataElement pdataElement);

		void UpdateContainerElement(TValue value, PData.PData pdata, TPdataElement pdataElement);
	}
}
