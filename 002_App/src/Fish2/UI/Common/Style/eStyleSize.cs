/*
 * Enum of three style sizes, running from Small 0 to Big 2.
 */
namespace Fish2.UI.Common.Style
{
    public enum eStyleSize
    {
        Small,
        Medium,
        Big
    }
}
