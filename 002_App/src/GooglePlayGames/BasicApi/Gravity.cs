namespace GooglePlayGames.BasicApi
{
  /// Screen position of popups.
  public enum Gravity
  {
    /// <summary>
    /// The values match Android's Gravity constants and can be OR-ed together. For example, TOP |
    /// CENTER_HORIZONTAL is 48 | 1 = 49, even though the enum has no Flags attribute.
    /// </summary>
    TOP = 48,

    BOTTOM = 80,

    LEFT = 3,

    RIGHT = 5,

    CENTER_HORIZONTAL = 1,
  };
}
