namespace GooglePlayGames.BasicApi
{
  /// Leaderboard time span.
  public enum LeaderboardTimeSpan
  {
    /// Daily time span.
    Daily = 1,

    /// Weekly time span.
    Weekly = 2,

    /// All time time span.
    AllTime = 3,
  };
}
