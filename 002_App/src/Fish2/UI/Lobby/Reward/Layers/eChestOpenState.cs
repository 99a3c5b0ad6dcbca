namespace Fish2.UI.Lobby.Reward.Layers
{
  /// <summary>
  /// The states are declared in the order a chest goes through, from Prepare 0 to Opened 3. A
  /// comparison such as state &gt;= Opening relies on this. None (-1) comes
  /// before the first Prepare, below them all.
  /// </summary>
  public enum eChestOpenState
  {
    None = -1,
    Prepare,
    ReadyToOpen,
    Opening,
    Opened
  }
}
