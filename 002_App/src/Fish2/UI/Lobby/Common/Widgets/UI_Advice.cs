using UnityEngine;

namespace Fish2.UI.Lobby.Common.Widgets
{
    /// <summary>
    /// Hint shown next to an element: the localised text of a key.
    /// </summary>
    public class UI_Advice : MonoBehaviour
    {
        [SerializeField]
        private UILabel label;

        public void SetAdvice(string key)
        {
            label.text = Language.Get(key);
        }
    }
}
