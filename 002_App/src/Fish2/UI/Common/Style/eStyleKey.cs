namespace Fish2.UI.Common.Style
{
    /// <summary>
    /// Members are numbered implicitly from 0. Unity saves enum fields by that number, so add new
    /// keys just before Count.
    /// </summary>
    public enum eStyleKey
    {
        Default,
        Aqua,
        Red,
        Green,
        Blue,
        Yellow,
        ResourcesCommon,
        ResourcesRare,
        ResourcesLegendary,
        ArenaOrange,
        ArenaDefaultOutline,
        Purple,
        /// <summary>
        /// Count is the next implicit value, 12, which is the number of style keys. It stays
        /// correct only while new keys go above it.
        /// </summary>
        Count
    }
}
