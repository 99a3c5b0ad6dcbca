namespace GooglePlayGames.BasicApi
{
  using GooglePlayGames.BasicApi.Multiplayer;

  /// Invitation received delegate.
  public delegate void InvitationReceivedDelegate(
      Invitation invitation,
      bool shouldAutoAccept);
}
