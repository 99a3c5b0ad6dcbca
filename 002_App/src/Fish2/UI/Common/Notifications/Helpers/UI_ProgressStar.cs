using UnityEngine;

namespace Fish2.UI.Common.Notifications.Helpers
{
    /// <summary>
    /// One star of a notification's progress row: TurnOn shows the lit star, TurnOff the empty one.
    /// </summary>
    public class UI_ProgressStar : MonoBehaviour, Base.ITurnable
    {
        [SerializeField]
        private GameObject lit;

        public void TurnOn()
        {
            if (lit != null) lit.SetActive(true);
        }

        public void TurnOff()
        {
            if (lit != null) lit.SetActive(false);
        }
    }
}
