/*
 * Shows the current frenzy rank by listening to the battle model's rank updates for as long as
 * this object exists, writing the rank number to a label and the progress value to a sprite fill.
 */
using UnityEngine;
using UI.Model;

namespace Fish2.UI.Battle.Ingame.Frenzy
{
    public class UI_CurrentFrenzyRank : MonoBehaviour
    {
        [SerializeField] private UILabel rank;
        [SerializeField] private UISprite progress;
        [SerializeField] private UISprite content;

        private void Awake()
        {
            UI_Model.Battle.CurrentFrenzyRank.OnRankUpdate += OnHandleCurrentRankUpdate;
        }

        /// <summary>
        /// Unsubscribing here stops the model's event from calling this component after it is
        /// destroyed.
        /// </summary>
        private void OnDestroy()
        {
            UI_Model.Battle.CurrentFrenzyRank.OnRankUpdate -= OnHandleCurrentRankUpdate;
        }

        /// <summary>
        /// p goes straight into the sprite's fill amount and r is shown as plain integer text.
        /// </summary>
        private void OnHandleCurrentRankUpdate(float mass, int r, float p)
        {
            progress.fillAmount = p;
            rank.text = r.ToString();
        }
    }
}
