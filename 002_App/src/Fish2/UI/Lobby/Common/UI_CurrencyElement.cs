using Fish2.UI.Common.Style;
using UI.Model.Rewards;
using UnityEngine;

namespace Fish2.UI.Lobby.Common
{
    /// <summary>
    /// Currency reward of a button or lot: icon and amount.
    /// </summary>
    public class UI_CurrencyElement : MonoBehaviour
    {
        [SerializeField]
        private UISprite icon;

        [SerializeField]
        private UILabel amount;

        public void MountData(UI_ModelRewardCurrency reward)
        {
            icon.spriteName = reward.VisualData.GetIcon(eStyleSize.Small);
            icon.MakePixelPerfect();
            amount.text = reward.GetCurrencyAmountString();
        }

        /// <summary>
        /// Shows the element only for a reward (null hides it).
        /// </summary>
        public void MountOnlyValidData(UI_ModelRewardCurrency reward)
        {
            gameObject.SetActive(reward != null);
            if (reward != null)
            {
                MountData(reward);
            }
        }
    }
}
