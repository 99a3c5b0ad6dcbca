namespace GooglePlayGames.BasicApi.Events
{
  /// Event visibility.
  public enum EventVisibility
  {
    /// Event is hidden.
    Hidden = 1,

    /// Event is revealed.
    Revealed = 2,
  };
}
