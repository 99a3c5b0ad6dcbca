/*
 * Describes a stockable chest reward whose amount comes from the reward config and whose chest
 * type data comes from the game config. It returns itself as the activable item. Once static links
 * resolve it points at the player's inventory entry for its chest type, and it counts as owned
 * when that entry's amount is above zero.
 */
using UnityEngine;

namespace UI.Model.Rewards{
    public class UI_ModelRewardChest : UI_ModelRewardStockable{

        public UI_ModelRewardChest(ConfigRewards.Chest rewardStaticData) : base((int)rewardStaticData.Count){
            StaticData = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Chests[rewardStaticData.ChestTypeID];
            uiData = new UI.Model.Common.UI_ModelVisualData (StaticData.UiData, UI.Model.Inventory.UI_ModelInvItemChest.cGlobalVisualData);
        }

        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }    
        public ConfigChestTypes.ChestType StaticData { get; private set; }

        public override UI_ModelRewardStockable GetActivable(){
            return this;
        }

        public override bool IsHave ()
        {
            var itemInEquip = UI_Model.Account.Inventory.Chests.FindValue(StaticData.ChestTypeID);
            return itemInEquip.Amount > 0;
        }

        public override void OnStaticDataLinkResolve(){
            base.OnStaticDataLinkResolve();
            InvItem = UI_Model.Account.Inventory.Chests.FindValue(StaticData.ChestTypeID);
        }

        /// <summary>
        /// Hands the chest config to the shop visitor.
        /// </summary>
        public override void AcceptVisitor(Fish2.UI.Lobby.Shop.IUI_ShopStaticDataVisitor visitor){visitor.Visit(StaticData);}

        private UI.Model.Common.UI_ModelVisualData uiData;
    }
}
