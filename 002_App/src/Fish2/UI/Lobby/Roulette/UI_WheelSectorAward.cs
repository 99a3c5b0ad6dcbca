/*
 * Award shown on a wheel sector, displaying a roulette lot's sprite and count.
 */
using UnityEngine;

using Fish2.UI.Lobby.Roulette;

namespace Fish2.UI.Lobby.Roulette
{
    public class UI_WheelSectorAward : UI_WheelSectorColored
    {
        [SerializeField]
        private UISprite icon;

        [SerializeField]
        private UILabel amount;

        [SerializeField]
        private GameObject amountHolder;

        protected override void Awake()
        {
            base.Awake();

            Validate();
        }

        protected void Validate()
        {
        }
		
		public void MountModelLot(global::UI.Model.Roulette.UI_ModelRouletteLot lotModel)
        {
            icon.spriteName = lotModel.LotSprite;
            icon.MakePixelPerfect();
            // The half scale is applied after the pixel-perfect sizing.
            icon.transform.localScale = Vector3.one * 0.5f;
            amount.text = lotModel.LotCount.ToString();
            // The count badge is shown only when the lot count is above zero.
            amountHolder.SetActive(lotModel.LotCount > 0);
        }
    }
}
