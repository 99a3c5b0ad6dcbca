using Fish2.UI.Common.Style;
using UI.Model.Rewards;

namespace UI.Model.Roulette
{
	/// <summary>
	/// One wheel sector: its reward, shown by the reward's first item.
	/// </summary>
	public class UI_ModelRouletteLot
	{
		public UI_ModelRouletteLot(ConfigRouletteTypes.Lot staticData)
		{
			Reward = new UI_ModelRewardList(staticData.Reward);
		}

		public UI_ModelRewardList Reward { get; private set; }

		/// <summary>
		/// The amount to show on the sector; 0 when the reward shows none.
		/// </summary>
		public int LotCount
		{
			get { return Reward.Count > 0 && Reward.Rewards[0].IsShowAmount() ? Reward.Rewards[0].Amount : 0; }
		}

		public string LotSprite
		{
			get { return Reward.Count > 0 ? Reward.Rewards[0].VisualData.GetPileIcon(Reward.Rewards[0].Amount, eStyleSize.Big) : string.Empty; }
		}
	}
}
