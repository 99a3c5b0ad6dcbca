/*
 * Captions the currently selected fish with its localized name, its level (only when the fish is
 * available) and an alert holding its count of unresolved skill upgrades. The mounted fish follows
 * the blobs model, both on open and whenever the selection changes. Only the skills-to-upgrade
 * object is listened to, and the labels are redrawn only when its unresolved-count event fires,
 * not by `MountModel` itself. `Clear` drops that subscription and is called before each mount, on
 * close and on destroy.
 */
using System;
using Fish2.UI.Common.Elements;
using Fish2.UI.Lobby.Common;
using UI.Model;
using UI.Model.Blobs;
using UI.Model.Mediators.Rpg;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Fish2.UI.Lobby.Main
{
    public class UI_FishCaption : UI_BehaviourEvented
    {
        [SerializeField]
        private UILabel fishName;
        [SerializeField]
        private UILabel fishLevel;

        [SerializeField]
        private GameObject fishLevelHolder;

        [SerializeField]
        private UI_Alert alert;

        //Components
        [SerializeField]
        private UIWidgetFormator formator;

        //Data
        private UI_ModelBlob currentModel;
        /// <summary>
        /// Holds the one subscription this caption owns. `Clear` must unhook it before the
        /// reference is dropped.
        /// </summary>
        private UI_ModelSkillsToUpgrade skillsToUpgrade;

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            UI_Model.Blobs.OnSelectedBlobChangedEvent += OnSelectedBlobChanged;
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            UI_Model.Blobs.OnSelectedBlobChangedEvent -= OnSelectedBlobChanged;

            Clear();
        }

        public void MountModel(UI_ModelBlob model)
        {
            // Clearing first unhooks the previous fish's skills object, so switching fish never
            // leaves two handlers attached.
            Clear();

            // A null selection leaves nothing mounted, and the labels keep their last text.
            if (model == null)
            {
                return;
            }

            currentModel = model;
            skillsToUpgrade = UI_Model.Mediators.BlobsSkillsToUpgrade.GetBlobSkillsToUpgrade(model.BlobTypeID);
            skillsToUpgrade.WhenCountNotResolverActionsChangedEvent += OnSkillsAvailiableChanged;
        }

        private void Clear()
        {
            if (currentModel != null)
            {
                currentModel = null;
            }

            if (skillsToUpgrade != null)
            {
                skillsToUpgrade.WhenCountNotResolverActionsChangedEvent -= OnSkillsAvailiableChanged;
                skillsToUpgrade = null;
            }
        }

        public override void OnElementOpened()
        {
            base.OnElementOpened();
            // The selection handler stays attached from `InitialPrepare` to destroy, so a change
            // made while closed mounts too. Opening re-mounts the current selection in either
            // case.
            MountModel(UI_Model.Blobs.SelectedBlob);
        }

        public override void OnElementClosed()
        {
            base.OnElementClosed();

            Clear();
        }

        //Events Handlers
        private void OnSelectedBlobChanged(UI_ModelBlob selectedBlob)
        {
            MountModel(selectedBlob);
        }

        private void OnSkillsAvailiableChanged(UI_ModelSkillsToUpgrade model)
        {
            UpdateView();
        }

        //Utils
        private void UpdateView()
        {
            // This relies on `currentModel` and `skillsToUpgrade` being set. That holds because it
            // is reached only through the skills event, which is hooked only while both are
            // assigned.
            fishName.text = Language.Get(currentModel.StaticData.UiData.UiName);

            fishLevelHolder.SetActive(currentModel.IsAvailable);
            if (currentModel.IsAvailable)
            {
                fishLevel.text = currentModel.Level.ToString();
            }

            // Both `alert` and `formator` are optional in the inspector and are skipped when
            // unassigned.
            if (alert != null)
            {
                alert.SetProblems((int)skillsToUpgrade.CountNotResolvedActions);
            }

            if (formator != null)
            {
                // The layout is repositioned after the labels change so it fits the new text
                // widths.
                formator.Reposition();
            }
        }
    }
}
