/*
 * Mirrors three battle values from the shared UI model onto this panel: collected silver and the
 * score multiplier are written straight into labels as plain integers, while the score is handed
 * to the scoreboard, which animates toward it. Handlers are attached in Awake and detached in
 * OnDestroy.
 */
using Fish2.UI.Battle.Ingame.Stats.Elements;
using UI.Model;
using UnityEngine;

namespace Fish2.UI.Battle.Ingame.BattleStats
{
    public class UI_BattleStats : MonoBehaviour
    {
        [SerializeField] private UILabel scoreMultiplier;
        [SerializeField] private UILabel collectedSilver;
        [SerializeField] private UI_Scoreboard scoreboard;

        void Awake()
        {
            UI_Model.Battle.WhenCollectedSilverChanged += OnCollectedSilverChanged;
            UI_Model.Battle.WhenScoreMultiplierChanged += OnScoreMultiplierChanged;
            UI_Model.Battle.WhenScoreChanged += OnScoreChanged;
        }

        /// <summary>
        /// The events live on the shared model, so the handlers must be removed here; otherwise the
        /// model would keep calling into a destroyed component.
        /// </summary>
        void OnDestroy()
        {
            UI_Model.Battle.WhenCollectedSilverChanged -= OnCollectedSilverChanged;
            UI_Model.Battle.WhenScoreMultiplierChanged -= OnScoreMultiplierChanged;
            UI_Model.Battle.WhenScoreChanged -= OnScoreChanged;
        }

        private void OnCollectedSilverChanged(int silver)
        {
            this.collectedSilver.text = silver.ToString();
        }

        private void OnScoreMultiplierChanged(int multiplier)
        {
            this.scoreMultiplier.text = multiplier.ToString();
        }

        /// <summary>
        /// Only the target is set here; the scoreboard moves its digits toward it on its own timer.
        /// </summary>
        private void OnScoreChanged(int score)
        {
            scoreboard.SetScore(score);
        }
    }
}
