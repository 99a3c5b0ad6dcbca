/*
 * Roulette spin types; because Undefined is -1, Free is 0, Price 1 and Ads 2.
 */
namespace UI.Model.Roulette
{
	public enum eRouletteSpinType
	{
		Undefined = -1,
		Free,
		Price,
		Ads
	}
}
