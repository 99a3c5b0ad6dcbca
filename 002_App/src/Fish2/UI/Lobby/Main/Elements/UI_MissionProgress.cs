/*
 * Shows the active mission's reward caption and the player's rounded score multiplier with a
 * matching prestige crown, plus a glow that rotates back and forth without end. The glow tween is
 * built once in `InitialPrepare`. It is added to the `Go` tween system when the element reaches
 * Open, removed on Closed, and destroyed in `ClearBeforeDestroy`. The mission and multiplier
 * handlers are attached and detached in the same two lifecycle methods.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Style;
using UI.Model;
using UI.Model.Blobs;
using UI.Model.Missions;
using UI.Model.Rewards;
using UI.Model.Social;
using UI.Model.Inventory;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
    public class UI_MissionProgress : UI_ElementDepended
    {
        [SerializeField]
        private UISprite currentMultiplierCrown;
        [SerializeField]
        private UILabel currentMultiplier;

        [SerializeField]
        private UILabel captionMission;

        [SerializeField]
        private UIWidget glow;

        /// <summary>
        /// Built once and kept for the element's whole life, so open/close only adds and removes it
        /// from `Go` instead of rebuilding it.
        /// </summary>
        private AbstractGoTween tween;

        protected override void InitialPrepare()
        {
            // One pass is a relative 360° turn around z over 10 seconds with sine-out easing.
            // Iterations of -1 repeat it forever, and the PingPong loop type reverses direction on
            // each pass.
            tween = new GoTween(glow.transform, 10f, new GoTweenConfig().rotation(Vector3.forward * 360f, true).setEaseType(GoEaseType.SineOut).setIterations(-1).setLoopType(GoLoopType.PingPong));

            base.InitialPrepare();

            UI_Model.Missions.WhenActiveMissionChangeEvent += OnActiveMissionChanged;
            UI_Model.Account.Stats.WhenScoreMultiplierChangedEvent += OnScoreMultiplaerChanged;
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            tween.destroy();
            tween = null;

            UI_Model.Missions.WhenActiveMissionChangeEvent -= OnActiveMissionChanged;
            UI_Model.Account.Stats.WhenScoreMultiplierChangedEvent -= OnScoreMultiplaerChanged;
        }

        protected override void OnStateChange(UI_Element.eState state)
        {
            base.OnStateChange(state);

            if (state == UI_Element.eState.Open)
            {
                Go.addTween(tween);
            }
            else if (state == UI_Element.eState.Closed)
            {
                Go.removeTween(tween);
            }
        }

        private void OnActiveMissionChanged(UI_ModelMission model)
        {
            string caption = string.Empty;
            if (model != null)
            {
                // Only the first reward is looked at, and only when it is an income multiplier.
                // Any other reward type, an empty reward list or no mission all fall back to
                // "...".
                UI_ModelRewardIncomeMultiplier item = model.Rewards.Rewards.Count > 0 ? model.Rewards.Rewards[0] as UI_ModelRewardIncomeMultiplier : null;

                // The reward's score string is parsed as a number and reduced by 1 before
                // formatting. For example, "1.5" is shown through the localized format as 0.5.
                caption = item != null ? string.Format(Language.Get("M_MISSIONS_NUMBER_CAPTION"), (float.Parse(item.GetScoreAmountString()) - 1f)) : "...";
            }
            else
            {
                caption = "...";
            }
            captionMission.text = caption;
        }

        private void OnScoreMultiplaerChanged(float value)
        {
            // The handler ignores its argument and reads the stat again. `Mathf.RoundToInt` turns
            // 3.6 into 4 and rounds an exact .5 to the even neighbour, so 2.5 becomes 2.
            int scoreMultiplayer = Mathf.RoundToInt(UI_Model.Account.Stats.ScoreMultiplier);
            currentMultiplier.text = string.Format(Language.Get("COMMON_MULTIPLAYER"), scoreMultiplayer);
            // The same rounded integer selects the crown sprite, so the label and the crown always
            // agree.
            UI_Singleton<Fish2.UI.Common.Style.UI_Styles>.Instance.SetupPrestigeSprite(currentMultiplierCrown, scoreMultiplayer);
        }
    }
}
