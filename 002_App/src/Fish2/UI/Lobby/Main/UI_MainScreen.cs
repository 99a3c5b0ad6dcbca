/*
 * Runs the lobby's main screen. It keeps badge alerts for upgrades, chests/inventory, achievements
 * and missions in step with model counters, opens the ads and consumables widgets with the screen,
 * shows the user name, and plays a fish animation two seconds after opening. The user-name handler
 * lives from `Awake` to `OnDestroy`. Every other subscription is added in `OnOpen` and removed in
 * `OnClose`, so the badges only track changes while the screen is open. A newly available chest
 * opens the open-chest screen for that item, and the Play button switches the app to the arena
 * state.
 */
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Screens;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Common.Buttons;
using Fish2.UI.Lobby.FishAnimator;
using Fish2.UI.Lobby.Main.Elements;
using UI.Model;
using UI.Model.Achievements;
using UI.Model.Blobs;
using UI.Model.Inventory;
using UI.Model.Mediators.GameShop;
using UI.Model.Missions;
using UI.Model.Social;
using UI.Model.Tasks;
using UnityEngine;

namespace Fish2.UI.Lobby.Main
{
    public class UI_MainScreen : UI_Screen
    {
        [SerializeField]
        private UI_Fish fish;

        [SerializeField]
        private UI_Alert alertAchievements;

        [SerializeField]
        private UI_Alert alertChests;

        [SerializeField]
        private UI_Alert alertInventory;

        [SerializeField]
        private UI_Alert alertUpgrades;

        [SerializeField]
        private UI_Alert alertMissions;

        [SerializeField]
        private  Elements.UI_TopsProgress topsProgress;

        [SerializeField]
        private UILabel userNameLabel;

        [SerializeField]
        private UI_AdsButton freeChestsAddsButton;
        [SerializeField]
        private UI_ConsumablesGroup commonConsumablesGroup;
        [SerializeField]
        private UI_ConsumablesGroup superConsumablesGroup;

        //Event Handlers
        protected override void Awake()
        {
            base.Awake();
            UI_Model.Account.Stats.WhenUserNameChangedEvent += OnUserNameChanged;
        }

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UI_Model.Account.Stats.WhenUserNameChangedEvent -= OnUserNameChanged;
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);

            // Child widgets are opened with the screen and closed again in `OnClose`, in the same
            // order.
            freeChestsAddsButton.Open();
            commonConsumablesGroup.Open();
            superConsumablesGroup.Open();

            foreach (var category in UI_Model.Mediators.ShopCategories)
            {
                // Every category routes its counter change into one handler, which recomputes all
                // shop badges, not just the one that changed.
                category.CountNotResolvedActions.onChanged += OnShopUnresolvedActionsCountChanged;
            }

            // Initial sync. Passing the Upgrade category refreshes the upgrades badge, and the
            // handler's loop refreshes the chests and inventory badges. The 0 is ignored by the
            // handler.
            OnShopUnresolvedActionsCountChanged(0, UI_Model.Mediators.GetShopCategory(ConfigUiTypes.GameShopCategoryType.Upgrade));

            foreach (var achievment in UI_Model.Achievements.AchievementsList)
            {
                foreach (var achievmentRank in achievment.Ranks)
                {
                    // Every rank of every achievement is watched, and any change recounts all
                    // completed ranks.
                    achievmentRank.OnProgressStateChangeEvent += OnAchievementStateChanged;
                }
            }

            UpdateAchievementsMark();

            UI_Model.Mediators.MissionsMediator.WhenDirtyFlagChangedEvent += OnMissionsDirtyFlagChanged;
            UI_Model.Mediators.ChestsMediator.OnChestAvailableEvent += OnNewChestAvailable;

            // `Invoke` finds `FishLaugh` by its name string, so renaming that method breaks this
            // call without a compile error. The `CancelInvoke` in `OnClose` stops it if the screen
            // closes within 2 seconds.
            Invoke("FishLaugh", 2f);
        }

        private void FishLaugh()
        {
            fish.RunAnimation(eFishAnimatorEventType.MoodWin);
        }

        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);

            freeChestsAddsButton.Close();
            commonConsumablesGroup.Close();
            superConsumablesGroup.Close();

            foreach (var category in UI_Model.Mediators.ShopCategories)
            {
                category.CountNotResolvedActions.onChanged -= OnShopUnresolvedActionsCountChanged;
            }

            foreach (var achievment in UI_Model.Achievements.AchievementsList)
            {
                foreach (var achievmentRank in achievment.Ranks)
                {
                    achievmentRank.OnProgressStateChangeEvent -= OnAchievementStateChanged;
                }
            }

            UI_Model.Mediators.MissionsMediator.WhenDirtyFlagChangedEvent -= OnMissionsDirtyFlagChanged;
            UI_Model.Mediators.ChestsMediator.OnChestAvailableEvent -= OnNewChestAvailable;

            // This cancels every pending `Invoke` on this component, not only the laugh.
            CancelInvoke();
        }

        public void InvokeButtonPlay()
        {
            App.AppStateEx.ToActive(AppStateSwitcher.ArenaState);
        }
        
        //Event Handlers
        private void OnUserNameChanged(string userName)
        {
            userNameLabel.text = userName;
        }

        private void OnShopUnresolvedActionsCountChanged(int value, UI_ModelShopCategoryAbstract category)
        {
            // The upgrades badge reflects only the Upgrade category's own count and changes only
            // when that category reports.
            if (category.CategoryType == ConfigUiTypes.GameShopCategoryType.Upgrade)
            {
                alertUpgrades.SetProblems((int)category.CountNotResolvedActions);
            }

            // The chests and inventory badges both show the sum over all non-Upgrade categories.
            // For example, counts of 2 and 3 put 5 on both.
            int unresolvedActionsCount = 0;
            foreach (var shopCategory in UI_Model.Mediators.ShopCategories)
            {
                if (shopCategory.CategoryType == ConfigUiTypes.GameShopCategoryType.Upgrade)
                    continue;

                unresolvedActionsCount += (int)shopCategory.CountNotResolvedActions;
            }

            alertChests.SetProblems(unresolvedActionsCount);
            alertInventory.SetProblems(unresolvedActionsCount);
        }

        private void OnAchievementStateChanged(UI_ModelAchievementRank model, eProgressState progress)
        {
            UpdateAchievementsMark();
        }

        private void UpdateAchievementsMark()
        {
            alertAchievements.SetProblems(UI_Model.Achievements.GetCompletedRanksCount());
        }

        private void OnMissionsDirtyFlagChanged(bool flag)
        {
            // The missions badge is binary: a dirty flag shows as 1, otherwise 0.
            alertMissions.SetProblems(flag ? 1 : 0);
        }

        private void OnNewChestAvailable(UI_ModelInvItem model)
        {
            UI_TagTree.Open(UI_Tag.ScreenOpenChest, model);
        }
    }
}
