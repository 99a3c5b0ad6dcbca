/*
 * Base for multiplier rewards: each one is a single item holding a float multiplier, has visual
 * data built only from the given icon, and always shows its amount.
 */
using UnityEngine;

namespace UI.Model.Rewards{

    public abstract class UI_ModelRewardIncomeMultiplier : UI_ModelReward{
        public UI_ModelRewardIncomeMultiplier(float multiplier, string icon) : base(1){
            IncomeMultiplier = multiplier;
            uiData = new UI.Model.Common.UI_ModelVisualData (new ConfigUiTypes.CommonUiData{UiIcon = icon}, cGlobalVisualData);
        }

        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }
        public float IncomeMultiplier {get; private set;}

        public string GetScoreAmountString(){
            // Rounded to one decimal for display: 1.5 stays 1.5, and 2.04 shows as 2.
            return System.Math.Round(IncomeMultiplier, 1).ToString();
        }

        public override bool IsShowAmount(){
            return true;
        }

        private UI.Model.Common.UI_ModelVisualData uiData;

        public static UI.Model.Common.UI_GlobalVisualData cGlobalVisualData = new UI.Model.Common.UI_GlobalVisualData (new bool[]{true,false,false}, 1, 2, -1, false);
    }
}
