/*
 * Writes an integer into the serialized UILabel as its plain ToString text, so 1500 shows as
 * "1500", with no grouping or currency sign.
 */
using UnityEngine;

namespace Fish2.UI.Common.Style.Elements
{
    [RequireComponent(typeof(UILabel))]
    public class UI_CurrencyFormator : MonoBehaviour
    {
        [SerializeField]
        UILabel label;

        public UILabel Label { get { return label; } }

        // Use this for initialization
        void Awake()
        { }

        public void SetIntValue(int value)
        {
            label.text = value.ToString();
        }
    }
}
