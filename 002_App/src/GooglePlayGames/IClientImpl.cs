/*
 * Internal contract for platform-specific client work: it reads player stats and sets popup
 * gravity through a native API client pointer, and it creates platform configurations and token
 * clients, with reset defaulting to false.
 */
namespace GooglePlayGames
{
  using GooglePlayGames.BasicApi;
  using System;
  using GooglePlayGames.Native;
  using GooglePlayGames.Native.PInvoke;

  internal interface IClientImpl
  {
    void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);

    void SetGravityForPopups(IntPtr apiClient, Gravity gravity);

    PlatformConfiguration CreatePlatformConfiguration(
        PlayGamesClientConfiguration clientConfig);

    TokenClient CreateTokenClient(bool reset = false);
  }
}
