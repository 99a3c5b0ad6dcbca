/*
 * Countable model exposing Amount and VisualData, plus UpdateDataWithoutLoans taking an integer
 * amount.
 */
namespace UI.Model.Common
{
	public interface IUI_ModelCountable
	{
		int Amount { get; }

		UI_ModelVisualData VisualData { get; }

		void UpdateDataWithoutLoans(int amount);
	}
}
