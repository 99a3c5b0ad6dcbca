/*
 * Turns a server BattleResults record into the reward data shown after a battle.
 * UpdateData(BattleResults) keeps the raw record, sets SilverReward, and builds a reward list with
 * a silver entry and a gold entry, each added only when its amount is positive. PushSilverReward
 * adds more silver to SilverReward, which raises the change event but does not rebuild
 * BattleRewards. OnStaticDataReady looks up the premium account shop lot once static data is
 * available.
 */
using System;
using System.Collections.Generic;
using PData;
using UI.Model.GameShop;
using UI.Model.Rewards;

namespace UI.Model.BattleResults {
	//##################################################################################################
	public class UI_ModelBattleResults : IUI_ModelUpdate {

		//==================================================================================================
		public UI_ModelBattleResults() { }
		//==================================================================================================
		//==================================================================================================
		public PData.BattleResults RawData { get; private set; }
		public UI_ModelRewardList BattleRewards { get; private set; }
		
		//==================================================================================================
		private int silverReward;
		public int SilverReward { 
			get { return silverReward; }
			private set {
				// An equal value raises nothing, so subscribers hear only about real changes to
				// the reward.
				if(value == silverReward)
					return;

				silverReward = value;
				if(OnSilverRewardChangedEvent!=null)
					OnSilverRewardChangedEvent(silverReward);
			} 
		}
		//==================================================================================================
		public event Action<int> OnSilverRewardChangedEvent;
		//==================================================================================================
		public event Action<int> WhenSilverRewardChangedEvent{
			// A new handler gets the current reward at once, then later changes through
			// OnSilverRewardChangedEvent. Subscribing to that event directly gives no initial
			// call.
			add { OnSilverRewardChangedEvent += value; value(silverReward); }
			remove { OnSilverRewardChangedEvent -= value; }
		}
		//==================================================================================================
		public UI_ModelGameShopLot PremiumLot { get; private set; }
		//==================================================================================================
		//==================================================================================================
		const string cPremiumLot = "prem_account";
		
		//==================================================================================================
		//==================================================================================================

		//==========================================================================================
		public void OnStaticDataReady(params object[] args) {
			// Looked up by the fixed lot id. PremiumLot holds whatever FindShopLot returns for it.
			PremiumLot = UI_Model.GameShop.FindShopLot(cPremiumLot);
			
		}
		//==========================================================================================
		//==========================================================================================
		public void UpdateData(PData.PData data) {
		}
		//==================================================================================================
		public void UpdateData(PData.BattleResults battleResults) {
			RawData = battleResults;
			List<UI_ModelReward> rewards = new List<UI_ModelReward>();

			// Battle rewawrs
			SilverReward = RawData.Reward.Silver;
			// SilverReward goes through its setter first, so listeners are told before the list is
			// built. For example, silver 0 and gold 5 give a list holding only the gold reward.
			if(SilverReward > 0)
				rewards.Add(UI_Model.Rewards.CreateRewardSilver(SilverReward));

			if(RawData.Reward.Gold > 0)
				rewards.Add(UI_Model.Rewards.CreateRewardGold(RawData.Reward.Gold));
			
			// Each call replaces the list with a new one. Later PushSilverReward calls change
			// SilverReward but not this list.
			BattleRewards = new UI_ModelRewardList(rewards);
		}
		//==============================================
		public void PushSilverReward(int addSilver) {
			// Adds through the setter: a reward of 100 plus 50 becomes 150 and raises the event
			// with 150, while adding 0 raises nothing.
			SilverReward += addSilver;
		}
	}
	//##################################################################################################
}
