/*
 * Hosts one chest-opening sequence. On open, it takes the chest item from the first parameter,
 * loads that item's open-chest prefab from Resources, instantiates it under this screen and passes
 * the item and the instance's UI_ChestAnimator to the serialized UI_RewardChest. On close, it
 * reverses this: it closes the reward chest, destroys the instance and asks Unity to unload unused
 * assets.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Lobby.Common.Screens;
using Fish2.UI.Lobby.Reward.Layers;
using System;

namespace Fish2.UI.Lobby.OpenChest
{
    public class UI_OpenChestScreen : UI_Screen
    {
        [UnityEngine.SerializeField] private UI_RewardChest chestToOpen = null;

        public UI_RewardChest ChestToOpen
        {
            get
            {
                return chestToOpen;
            }
        }

        public global::UI.Model.Inventory.UI_ModelInvItemChest ChestItem { get; private set; }

        private UnityEngine.GameObject chestPrefab = null;
        private UnityEngine.GameObject chestObj = null;

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            // parameters[0] must be a UI_ModelInvItemChest; any other value makes ChestItem null,
            // and the Resources.Load line below then throws.
            ChestItem = parameters[0] as global::UI.Model.Inventory.UI_ModelInvItemChest;

            base.OnOpen(parameters, openType);

            chestPrefab = UnityEngine.Resources.Load(ChestItem.VisualData.UiData.UiPrefabOpenchest) as UnityEngine.GameObject;

            chestObj = UnityEngine.Object.Instantiate(chestPrefab, transform);

            // Hands control of the opening sequence to UI_RewardChest, which needs both the item
            // and the animator.
            chestToOpen.MountModel(ChestItem, chestObj.GetComponent<UI_ChestAnimator>());
        }

        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);

            chestToOpen.Close();

            // Destroys the instance now and drops both references, so UnloadUnusedAssets can
            // release the loaded prefab.
            UnityEngine.Object.DestroyImmediate(chestObj);

            chestObj = null;

            chestPrefab = null;

            GC.Collect();
            UnityEngine.Resources.UnloadUnusedAssets();
        }
    }
}
