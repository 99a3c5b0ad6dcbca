/*
 * Models a gold reward whose visual data is built in the constructor from the gold currency
 * model's shared UI data and global visual settings.
 */
using UnityEngine;

namespace UI.Model.Rewards{
    public class UI_ModelRewardGold : UI_ModelRewardCurrency{
        public UI_ModelRewardGold (int amount) : base(amount){
            uiData = new UI.Model.Common.UI_ModelVisualData (UI.Model.Currencies.UI_ModelCurrencyGold.cUiData, UI.Model.Currencies.UI_ModelCurrencyGold.cGlobalVisualData);
        }
        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }    

        private UI.Model.Common.UI_ModelVisualData uiData;
    }
}
