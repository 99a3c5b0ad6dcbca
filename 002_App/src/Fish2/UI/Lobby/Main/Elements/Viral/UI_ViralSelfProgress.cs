/*
 * Shows the player's own referrer panel: their invite code, and, for the current referrer grade, a
 * localized short description with exactly one reward visual enabled. Both values come from change
 * events on the viral model, attached in `InitialPrepare` and removed in `ClearBeforeDestroy`. The
 * whole object is hidden when the model has no entry for the grade.
 */
using Fish2.UI.Common.Elements;
using UI.Model;
using UI.Model.Tasks;
using UnityEngine;
using App.Game.Requesting.Requests;

namespace Fish2.UI.Lobby.Main.Elements.Viral
{
    public class UI_ViralSelfProgress : UI_ElementDepended
    {
        [SerializeField]
        private UIGrid formator;

        [SerializeField]
        private UILabel code;

        [SerializeField]
        private UILabel description;

        [SerializeField]
        private GameObject[] rewardVisual;

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            UI_Model.Viral.ReferrerGradeID.WhenChanged += HandleViralLevelCHanged;
            UI_Model.Viral.InviteCode.WhenChanged += HandleViralPersonalCodeChanged;
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            UI_Model.Viral.ReferrerGradeID.WhenChanged -= HandleViralLevelCHanged;
            UI_Model.Viral.InviteCode.WhenChanged -= HandleViralPersonalCodeChanged;
        }

        private void HandleViralLevelCHanged(uint level)
        {
            // A null result means there is no level data for this grade, which hides the panel
            // below.
            UI_ModelLevelViral modelLevelViral = UI_Model.Viral[level];

            gameObject.SetActive(modelLevelViral != null);

            if (modelLevelViral != null)
            {
                // The level is clamped only for picking a visual, while the description uses the
                // level found above. For example, with 3 visuals and level 5, visual index 2 is
                // shown.
                level = (uint)Mathf.Clamp(level, 0, rewardVisual.Length - 1);

                description.text = Language.Get(modelLevelViral.smallDescription);
                for (int i = 0; i < rewardVisual.Length; i++)
                {
                    // Only the visual whose index matches is active; all others are switched off.
                    rewardVisual[i].SetActive(i == level);
                }
            }
        }

        private void HandleViralPersonalCodeChanged(string personalCode)
        {
            code.text = personalCode;
        }
    }
}
