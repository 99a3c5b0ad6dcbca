using UnityEngine;

namespace Fish2.UI.Common
{
    /// <summary>
    /// Label whose text is put into a format: Text = "120" with format "+{0}" shows "+120". The
    /// format is a localisation key or, without a table entry, the format itself.
    /// </summary>
    public class UI_LabelWithFormator : MonoBehaviour
    {
        [SerializeField]
        private UILabel label;

        [SerializeField]
        private string format = "{0}";

        public string Text
        {
            get { return label.text; }
            set { label.text = string.Format(Language.Get(format), value); }
        }
    }
}
