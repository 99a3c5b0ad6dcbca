using Fish2.UI.Common.Style;

namespace UI.Common
{
    /// <summary>
    /// Names of the atlas sprites of an icon. Atlas sprites are named in lower case with a leading
    /// underscore: the icon name with its size ("gold" Small gives "_gold_small") and, for a pile of
    /// an amount, its pile kind too ("_gold_many_big").
    /// </summary>
    public static class UI_GlobalData
    {
        public static string SpriteName(string icon, eStyleSize size)
        {
            return string.Format("_{0}_{1}", icon, size).ToLowerInvariant();
        }

        public static string SpriteName(string icon, ePileType pile, eStyleSize size)
        {
            return string.Format("_{0}_{1}_{2}", icon, pile, size).ToLowerInvariant();
        }
    }
}
