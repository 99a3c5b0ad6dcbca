/*
 * Model update contract: a static-data-ready hook taking variadic arguments, and a refresh from
 * PData.
 */
namespace UI.Model
{
	public interface IUI_ModelUpdate
	{
		void OnStaticDataReady(params object[] args);

		void UpdateData(PData.PData data);
	}
}
