/*
 * Applies a shared text style to the widget it sits on, at Start and from the Tune context menu. A
 * label gets the style chosen by colorKey. Without a label, a button gets label colours derived
 * from its normal sprite name through UI_Styles.
 */
using Fish2.UI.Lobby.Common;
using UnityEngine;
using UI.Common;
using Fish2.UI.Common.Style;

namespace Fish2.UI.Common.Style.Fish2.UI.Common.Style.Colors
{
    [RequireComponent(typeof(UIWidget))]
    public class UI_StylizedColor : Tuner.UI_AutotuneHelper
    {
        /// <summary>
        /// Read only when this object has a UILabel; buttons ignore it.
        /// </summary>
        [SerializeField]
        private eStyleKey colorKey;

        private void Start() {
            Tune();
        }

        /// <summary>
        /// Autotune helper tuning method override
        /// </summary>
        [ContextMenu("Tune")]
        public override void Tune() {

            base.Tune();

            UILabel label = GetComponent<UILabel>();
            if (label != null) {
                UI_Styles.Instance.SetupLabelWithStyleKey(label, colorKey);
            }
            else {
                UIButton button = GetComponent<UIButton>();
                if (button != null) {
                    UI_Styles.Instance.SetupButton(button);
                }
            }
        }
    }
}
