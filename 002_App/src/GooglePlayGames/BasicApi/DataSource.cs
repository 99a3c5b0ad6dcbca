namespace GooglePlayGames.BasicApi
{
  /// Data source from which to load achievement and leaderboard information from within your
  /// client code. Most client code should use {@link ReadCacheOrNetwork}.
  public enum DataSource
  {
    /// Read from the cache. If not found in the cache, go to network. <p> Results are not
    /// guaranteed to be up to date.
    ReadCacheOrNetwork,

    /// Read from the network only..
    ReadNetworkOnly,
  }
}
