using UnityEngine;

namespace Fish2.UI.Lobby.Common.Widgets
{
    /// <summary>
    /// Discount ribbon of a lot: "-30%" while the lot has a discount, hidden without one.
    /// </summary>
    public class UI_DiscountWidget : MonoBehaviour
    {
        [SerializeField]
        private GameObject body;

        [SerializeField]
        private UILabel label;

        public void SetDiscount(int percent)
        {
            (body != null ? body : gameObject).SetActive(percent > 0);
            if (label != null)
            {
                label.text = string.Format("-{0}%", percent);
            }
        }
    }
}
