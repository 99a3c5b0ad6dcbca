/*
 * Runs the fish detail screen: a scrollable fish list, the selector or buy button, a caption,
 * active and passive ability panels, and bonus skill rows, all bound to one current blob. The blob
 * comes from list selection, a single opening parameter, or the globally selected blob, and is
 * mounted through UpdateSelectedModel. UpdateView then picks the selector button's state. Pressing
 * that button writes the blob into the global selection. Global selection and availability events
 * both lead back to UpdateView. The current blob is also the screen's save data, which OnOpen
 * accepts back as its single parameter.
 */
using AudioToolkitHelpers;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Lobby.Common.Screens;
using Fish2.UI.Lobby.Main;
using Fish2.UI.Lobby.Me.Elements;
using Fish2.UI.Lobby.Me.Fishes;
using UI.Common;
using UI.Model;
using UI.Model.Blobs;
using UnityEngine;

namespace Fish2.UI.Lobby.Me
{
    public class UI_MeScreen : UI_Screen
    {
        [SerializeField]
        private UI_FishFromList fish;
        [SerializeField]
        private UI_FishList fishes;
        [SerializeField]
        private UI_Holder blobActiveAbilityHolder;
        [SerializeField]
        private UI_Holder blobPassiveAbilityHolder;
        [SerializeField]
        private UI_Holder[] bonusSkillHolders;
        [SerializeField]
        private UI_FishSelectorButton fishSelectButton;
        [SerializeField]
        private UI_FishCaption caption;

        private UI_BlobCommonSkill[] bonusSkills;
        private UI_AbilityBlob blobActiveAbility;
        private UI_AbilityBlob blobPassiveAbility;

        private UI_ModelBlob currentBlobModel;

        protected override void Awake()
        {
            base.Awake();

            // Sub-widgets are taken from their holders once here and reused for every blob.
            blobActiveAbility = blobActiveAbilityHolder.GetSpawnedComponent<UI_AbilityBlob>();
            blobPassiveAbility = blobPassiveAbilityHolder.GetSpawnedComponent<UI_AbilityBlob>();

            fishes.OnFishSelectedEvent += OnFishItemSelected;
            EventDelegate.Add(fishSelectButton.Button.onClick, OnSelectFishButtonDown);

            blobActiveAbility.Init("ABILITY_CATEGORY_ACTIVE");
            blobPassiveAbility.Init("ABILITY_CATEGORY_PASSIVE");

            // One skill row per configured holder; UpdateSelectedModel mounts indexes 0 to 2, so
            // at least three holders and three common skills are needed.
            bonusSkills = new UI_BlobCommonSkill[bonusSkillHolders.Length];
            for (int i = 0; i < bonusSkillHolders.Length; i++)
            {
                bonusSkills[i] = bonusSkillHolders[i].GetSpawnedComponent<UI_BlobCommonSkill>();
            }

            UI_Model.Blobs.OnSelectedBlobChangedEvent += OnSelectedBlobChanged;
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);

            fishes.OnOpen();

            UI_ModelBlob model = null;
            // A single parameter is taken as the blob, for example the one returned by
            // GetSaveData. A non-blob parameter yields null and nothing is selected. Any other
            // count falls back to the globally selected blob.
            if (parameters.Length == 1)
            {
                model = parameters[0] as UI_ModelBlob;
            } 
            else
            {
                model = UI_Model.Blobs.SelectedBlob;
            }

            if (model != null)
            {
                // Select returns true only when the list switches to a different item, and
                // OnFishItemSelected has then already mounted the blob. On false (already selected
                // or not found) the screen mounts the blob itself.
                if (!fishes.Select(model))
                {
                    UpdateSelectedModel(model);
                    UpdateView();
                }
            }
        }

        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            fishes.OnFishSelectedEvent -= OnFishItemSelected;
            EventDelegate.Remove(fishSelectButton.Button.onClick, OnSelectFishButtonDown);

            UI_Model.Blobs.OnSelectedBlobChangedEvent -= OnSelectedBlobChanged;

            ClearCurrentBlobModel();
        }

        public override object[] GetSaveData()
        {
            return new object[] { currentBlobModel };
        }

        private void OnFishItemSelected(UI_FishItem fishItem)
        {
            // The animation runs for every selection event, before the null check.
            fish.RunAnimation(FishAnimator.eFishAnimatorEventType.MoodUpgraded);
            if (fishItem != null)
            {
                UpdateSelectedModel(fishItem.Model);
                UpdateView();
            }
            else
            {
                Debug.LogWarning("Can't update fish selection, as fishitem is null");
            }
        }

        private void UpdateSelectedModel(UI_ModelBlob model)
        {
            // Detaches the availability handler from the previous blob, so only the current one
            // triggers UpdateView.
            ClearCurrentBlobModel();

            currentBlobModel = model;

            if (currentBlobModel != null)
            {
                // The selector button and the skill rows drop their previous bindings inside their
                // own MountModel.
                fishSelectButton.MountModel(model);
                currentBlobModel.OnAvailableChangedEvent += OnBlobAvailableChange;
                blobActiveAbility.MountModel(model, model.ActiveAbility);
                blobPassiveAbility.MountModel(model, model.PassiveAbility);
                
                // Each callback builds an R_OpenBlobSkill request from the blob type ID and that
                // skill's ID, reading the currentBlobModel field when invoked, not when created.
                bonusSkills[0].MountModel(currentBlobModel, model.SkillsCommon[0], () => { return App.Game.Requesting.Requester.Add<App.Game.Requesting.Requests.R_OpenBlobSkill>(new object[] { currentBlobModel.BlobTypeID, model.SkillsCommon[0].SkillID }); });
                bonusSkills[1].MountModel(currentBlobModel, model.SkillsCommon[1], () => { return App.Game.Requesting.Requester.Add<App.Game.Requesting.Requests.R_OpenBlobSkill>(new object[] { currentBlobModel.BlobTypeID, model.SkillsCommon[1].SkillID }); });
                bonusSkills[2].MountModel(currentBlobModel, model.SkillsCommon[2], () => { return App.Game.Requesting.Requester.Add<App.Game.Requesting.Requests.R_OpenBlobSkill>(new object[] { currentBlobModel.BlobTypeID, model.SkillsCommon[2].SkillID }); });
            }
            else
            {
                Debug.LogWarning("[UI_MeScreen] => Something was wrong, currentBlobModl is nulled during UpdateSelectedModel...");
            }
        }

        private void ClearCurrentBlobModel()
        {
            if (currentBlobModel != null)
            {
                currentBlobModel.OnAvailableChangedEvent -= OnBlobAvailableChange;
                currentBlobModel = null;
            }
        }

        private void UpdateView()
        {
            // Without a blob, the selector button is hidden and nothing else is refreshed.
            if (currentBlobModel != null)
            {
                fishSelectButton.gameObject.SetActive(true);
            }
            else
            {
                fishSelectButton.gameObject.SetActive(false);
                return;
            }

            caption.MountModel(currentBlobModel);

            // The global selection is checked before availability, so only an unselected,
            // unavailable blob reaches NotAvailable.
            if (currentBlobModel == UI_Model.Blobs.SelectedBlob)
            {
                fishSelectButton.UpdateState(eFishSelectorButtonState.Selected);
            }
            else if (currentBlobModel.IsAvailable)
            {
                fishSelectButton.UpdateState(eFishSelectorButtonState.Available);
            }
            else
            {
                fishSelectButton.UpdateState(eFishSelectorButtonState.NotAvailable);
            }
        }

        private void OnSelectFishButtonDown()
        {
            // Only writes the global selection; the redraw comes through OnSelectedBlobChanged
            // when the model raises that event.
            UI_Model.Blobs.SelectedBlob = currentBlobModel;
        }

        private void OnSelectedBlobChanged(UI_ModelBlob selectedBlob)
        {
            UpdateView();
        }

        private void OnBlobAvailableChange(UI_ModelBlob blobModel, bool status)
        {
            UpdateView();
        }
    }
}
