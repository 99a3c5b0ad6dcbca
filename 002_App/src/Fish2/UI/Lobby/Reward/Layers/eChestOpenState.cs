namespace Fish2.UI.Lobby.Reward.Layers
{
  /// <summary>
  /// The states are declared in the order a chest goes through, from Prepare 0 to Opened 3. A
  /// comparison such as state &gt;= Opening relies on this.
  /// </summary>
  public enum eChestOpenState
  {
    Prepare,
    ReadyToOpen,
    Opening,
    Opened
  }
}
