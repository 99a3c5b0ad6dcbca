/*
 * Describes a blob reward looked up by type id in the game config, with visual data built from
 * that config. Ownership is checked against the player's blob collection: the reward counts as
 * owned only when that blob exists and is bought-available, and IsAlreadyHave gives the same
 * answer.
 */
using UnityEngine;

namespace UI.Model.Rewards{
    public class UI_ModelRewardBlob : UI_ModelReward{
        /// <summary>
        /// Amount is fixed at 1 through the base constructor.
        /// </summary>
        public UI_ModelRewardBlob (uint blobTypeId) : base(1) {
            BlobTypId = blobTypeId;
            StaticData = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Blobs[blobTypeId];
            uiData = new UI.Model.Common.UI_ModelVisualData (StaticData.UiData, cGlobalVisualData);
        }

        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }    

        public uint BlobTypId { get; private set; }
        public ConfigBlobTypes.BlobType StaticData { get; private set; }
        
        public override bool IsHave ()
        {
            var itemInEquip = UI_Model.Blobs.Blobs.FindValue(BlobTypId);
            
            if(itemInEquip != null && itemInEquip.BuyedAvailable)
            {
                return true;
            }
            
            return false;
        }

        public override bool IsAlreadyHave()
        {
            return IsHave();
        }

        private UI.Model.Common.UI_ModelVisualData uiData;

        public static UI.Model.Common.UI_GlobalVisualData cGlobalVisualData = new UI.Model.Common.UI_GlobalVisualData (new bool[]{true,false,false}, 1, 2, -1, false);
    }
}
