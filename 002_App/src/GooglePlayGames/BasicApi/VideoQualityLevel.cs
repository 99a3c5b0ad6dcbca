namespace GooglePlayGames.BasicApi
{
  /// Video quality levels.
  public enum VideoQualityLevel
  {
    /// Undetermined video quality.
    Unknown = -1,

    /// Standard Definition.
    SD = 0,

    /// High Definition.
    HD = 1,

    /// Extra High Definition.
    XHD = 2,

    /// Full High Definition.
    FullHD = 3
  };
}
