/*
 * Settings row that shows the account's region as a country name and a texture, and opens the
 * change-region modal on click. It listens to the region-changed event from initial prepare until
 * destroy, and only the first region argument is displayed.
 */
using App;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Settings.Base;
using UI.Model;
using UnityEngine;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsChangeRegion : UI_SettingsItem
    {
        [SerializeField]
        private UILabel regionLabel;

        [SerializeField]
        private UITexture regionTexture;

        public void HandleClick()
        {
            UI_TagTree.Open(UI_Tag.ModalChangeRegion);
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            RegisterEvents();
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDespawn();

            UnRegisterEvents();
        }

        private void RegisterEvents()
        {
            UI_Model.Account.Stats.WhenRegionChangedEvent += WhenRegionUpdate;
        }

        /// <summary>
        /// MakePixelPerfect runs after the swap so the widget takes the size of the new texture.
        /// </summary>
        private void WhenRegionUpdate(Region region, Region region1)
        {
            regionLabel.text = region.ToCountry();

            regionTexture.mainTexture = region.ToTexture();
            regionTexture.MakePixelPerfect();
        }

        private void UnRegisterEvents()
        {
            UI_Model.Account.Stats.WhenRegionChangedEvent -= WhenRegionUpdate;
        }
    }
}
