/*
 * Styles a ribbon sprite and fills it from a ladder division. Tune runs at Start and from the
 * context menu; it colours the labels under this object's own UISprite according to that sprite's
 * name. VisualizeDivision sets the background ribbon, the optional league icon and the localized
 * caption for a division model.
 */
using UnityEngine;
using UI.Common;
using UI.Model.Ladders;

namespace Fish2.UI.Common.Style
{
    public class UI_StylizedRibbon : Tuner.UI_AutotuneHelper
    {
        [SerializeField]
        private UILabel caption;
        [SerializeField]
        private UISprite league;
        [SerializeField]
        private UISprite background;
        [SerializeField]
        private UIWidgetFormator formator;

        private void Start() {
            Tune();
        }

        /// <summary>
        /// Autotune helper tuning method override
        /// </summary>
        [ContextMenu("Tune")]
        public override void Tune() {

            base.Tune();

            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null) {
                UI_Styles.Instance.SetupRibbon(sprite);
            }
        }

        public void VisualizeDivision(UI_ModelDivision model, eStyleSize size = eStyleSize.Small) {
            ConfigLadderDivisions.Divisions division = model.StaticData.Division;
            UI_Styles.Instance.SetupRibbon(background, UI_Styles.Instance.GetRibbonSpriteForDivision(division));
            if (league != null) {
                UI_Styles.Instance.SetupDivisionSprite(league, model, size);
            }
            // caption has no null check, so it must be assigned. When formator is set, it
            // repositions widgets after the text changes.
            caption.text = Language.Get(model.UiData.UiName);
            if (formator != null) {
                formator.Reposition();
            }
        }
    }
}
