/*
 * Describes a stockable consumable reward whose count comes from the reward entry, while type data
 * and visuals come from the game config by consumable id. After static links resolve, InvItem
 * points at the player's inventory entry for that id, and IsHave checks that entry's amount is
 * above zero.
 */
using UnityEngine;

namespace UI.Model.Rewards{
    public class UI_ModelRewardConsumable : UI_ModelRewardStockable{

        public UI_ModelRewardConsumable(ConfigRewards.Consumable consumableReward) : base((int)consumableReward.Count){
            ConsumableTypeId = consumableReward.ConsumableTypeID;
            StaticData = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Consumables[consumableReward.ConsumableTypeID];
            uiData = new UI.Model.Common.UI_ModelVisualData (StaticData.UiData, UI.Model.Inventory.UI_ModelInvItemConsumable.cGlobalVisualData);
        }

        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }    
        public uint ConsumableTypeId { get; private set; }
        public ConfigConsumableTypes.ConsumableType StaticData { get; private set; }

        public override void OnStaticDataLinkResolve(){
            base.OnStaticDataLinkResolve();
            // Base resolution runs first, then InvItem is set from the inventory.
            InvItem = UI_Model.Account.Inventory.Consumables.FindValue(ConsumableTypeId);
        }

        public override bool IsHave ()
        {
            var itemInEquip = UI_Model.Account.Inventory.Consumables.FindValue(ConsumableTypeId);
            return itemInEquip.Amount > 0;
        }

        private UI.Model.Common.UI_ModelVisualData uiData;
    }
}
