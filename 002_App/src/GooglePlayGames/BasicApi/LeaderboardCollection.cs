namespace GooglePlayGames.BasicApi
{
  /// Determines whether to use social or public leaderboards.
  public enum LeaderboardCollection
  {
    /// Use public leaderboards.
    Public = 1,

    /// Use social leaderboards.
    Social = 2,
  };
}
