namespace GooglePlayGames.BasicApi
{
  /// Leaderboard start type.
  public enum LeaderboardStart
  {
    /// Start from the top score.
    TopScores = 1,

    /// Start centered around the player position.
    PlayerCentered = 2,
  };
}
