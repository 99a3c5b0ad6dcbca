/*
 * Extends the skill row with a localized description, an icon, and description layers that switch
 * on whether the owning blob is available, redrawing whenever that availability changes.
 */
using Fish2.UI.Common;
using Fish2.UI.Lobby.Common.Buttons.Currency;
using System;
using UI.Common;
using UI.Model.Blobs;
using UI.Model.Prices;
using UI.Model.Skills;
using UnityEngine;

namespace Fish2.UI.Lobby.Me.Fishes
{
    public class UI_BlobCommonSkill : UI_Skill
    {
        [SerializeField]
        private UI_LayeredElement descriptionLayers;
        [SerializeField]
        private UILabel description;
        [SerializeField]
        private UISprite icon;

        public override void MountModel(UI_ModelBlob blobModel, UI_ModelSkill skillModel, Func<App.Game.Requesting.Requests.RequestBase> requestCallback)
        {
            // The base mount sets BlobModel and CurrentModel and already runs the overridden
            // UpdateView, so the description layers are set before the subscription below.
            base.MountModel(blobModel, skillModel, requestCallback);

            BlobModel.OnAvailableChangedEvent += OnBlobAvailableChanged;

            description.text = Language.Get(CurrentModel.UiData.UiDescription);
            icon.spriteName = CurrentModel.UiData.UiIcon;
            icon.MakePixelPerfect();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
        }

        protected override void ClearCurrentModel()
        {
            // Must run before the base clear, which sets BlobModel to null.
            if (BlobModel != null)
            {
                BlobModel.OnAvailableChangedEvent -= OnBlobAvailableChanged;
            }

            base.ClearCurrentModel();
        }

        private void OnBlobAvailableChanged(UI_ModelBlob model, bool isAvailable)
        {
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            if (BlobModel != null)
            {
                // First layer for an available blob, second for a locked one.
                descriptionLayers.Turn(new[] { BlobModel.IsAvailable, !BlobModel.IsAvailable });
            }
        }
    }
}
