using UnityEngine;

namespace Fish2.UI.Lobby.Common
{
    /// <summary>
    /// Badge telling how many things wait for the player (upgrades, chests, rewards): shown with
    /// the number while there are any, hidden at zero.
    /// </summary>
    public class UI_Alert : MonoBehaviour
    {
        [SerializeField]
        private GameObject badge;

        [SerializeField]
        private UILabel count;

        public void SetProblems(int problems)
        {
            GameObject shown = badge != null ? badge : gameObject;
            shown.SetActive(problems > 0);
            if (count != null)
            {
                count.text = problems.ToString();
            }
        }
    }
}
