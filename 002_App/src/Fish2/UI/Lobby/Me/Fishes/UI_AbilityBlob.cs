/*
 * Shows one ability category of a fish as a twin-skill widget. The widget is taken from the holder
 * in `InitialPrepare`. `MountModel` gives it the fish, the ability and two callbacks that queue an
 * open-skill request for the first or second skill. While the fish is not available the widget is
 * forced into detailed info, and the fish's availability event keeps that in step.
 * `ClearCurrentModel` unhooks that event and is run before each remount and on despawn.
 */
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using Fish2.UI.Common;
using Fish2.UI.Lobby.Common.Widgets;
using UI.Model.Blobs;
using UI.Model.Abilities;
using UnityEngine;

namespace Fish2.UI.Lobby.Me.Fishes
{
    public class UI_AbilityBlob : UI_LayeredElement
    {
        public UI_TwinSkillsWidget TwinSkillWidget { get; private set; }

        [SerializeField]
        private UILabel skillCategory;
        [SerializeField]
        private UI_Holder twinSkillsHolder;

        //Data
        public UI_ModelBlob BlobModel { get; private set; }
        public UI_ModelAbility CurrentModel { get; private set; }

        protected override void Validate()
        {
            base.Validate();
        }

        //Life Cycle
        protected override void InitialPrepare()
        {
            base.InitialPrepare();
            // `MountModel` uses this widget, so `InitialPrepare` has to run before any mount.
            TwinSkillWidget = twinSkillsHolder.GetSpawnedComponent<UI_TwinSkillsWidget>();
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

            ClearCurrentModel();
        }

        //External Methods
        public void Init(string categoryName)
        {
            skillCategory.text = Language.Get(categoryName);
        }

        public void MountModel(UI_ModelBlob blobModel, UI_ModelAbility model)
        {
            // Clearing first removes the availability handler from a previously mounted fish.
            ClearCurrentModel();

            BlobModel = blobModel;
            CurrentModel = model;

            // The callbacks capture the fish and ability passed in and read skills 0 and 1 only
            // when invoked, so the ability needs at least two skills by the time a button is used.
            TwinSkillWidget.MountModel(blobModel, CurrentModel, () =>
            {
                return Requester.Add<R_OpenBlobSkill>(blobModel.BlobTypeID, model.Skills[0].SkillID);
            }, () =>
            {
                return Requester.Add<R_OpenBlobSkill>(blobModel.BlobTypeID, model.Skills[1].SkillID);
            });
            // The widget mode is set once for the fish's current availability, and later changes
            // arrive through the event hooked below.
            UpdateDetailedInfoStatus();

            BlobModel.OnAvailableChangedEvent += OnBlobAvailableChanged;
        }

        //Utils
        private void ClearCurrentModel()
        {
            if (BlobModel != null)
            {
                BlobModel.OnAvailableChangedEvent -= OnBlobAvailableChanged;
                BlobModel = null;
            }

            CurrentModel = null;
        }

        //Event Handlers
        private void OnBlobAvailableChanged(UI_ModelBlob model, bool isAvailable)
        {
            UpdateDetailedInfoStatus();
        }

        private void UpdateDetailedInfoStatus()
        {
            // An unavailable fish forces the detailed view; an available one removes the forcing.
            if (!BlobModel.IsAvailable)
            {
                TwinSkillWidget.SetForceDetailedInfo(true);
            }
            else
            {
                TwinSkillWidget.ClearForceDetailInfo();
            }
        }
    }
}
