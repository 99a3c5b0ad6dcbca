using System.Reflection;
using App;
using App.Net;
using App.UI.Native;
using Xunit;

namespace Game.Tests
{
    /// <summary>Jobs 2 and 3 from the lobby: the settings' server change back to the lobby, and a re-login that fails
    /// while the server is down and goes on from the fail pop-up's retry.</summary>
    [Collection("PlayerLoop")]
    public class ConnectionTests : IClassFixture<GameStart>
    {
        readonly GameStart game;
        public ConnectionTests(GameStart game) { this.game = game; }

        static AppProtocol Protocol { get { return (AppProtocol)AppConfigurator.Instance.Protocol; } }

        [Fact] // job 2
        public void ChangeServerFromSettingsBackToLobby()
        {
            Assert.True(GameStart.StepUntil(() => GameStart.InLobby, 30), GameStart.State);
            int lobbyIns = 0;
            Action lobbyIn = () => lobbyIns++;
            GameStart.Protocol.WhenLobbyIn += lobbyIn;
            lobbyIns = 0; // a late subscriber is called at once in the lobby
            try
            {
                AppStateEx.ToActive(AppStateSwitcher.ServerChange); // UI_SettingsChangeServer.HandleClick
                // AppStateServerChange pings the entries (the stand-in's ping port), then opens the picker on the fastest.
                Assert.True(GameStart.StepUntil(() => UICamera.ignoreAllEvents, 5), GameStart.State);
                Assert.True(GameStart.StepUntil(() => !UICamera.ignoreAllEvents, 15), GameStart.State); // input on for the picker
                var select = UIController.Get<UIServerEntrySelect>();
                Assert.True(select.gameObject.activeSelf);
                Assert.NotNull(Protocol.ServerEntryWithMinPingResult);
                Assert.Equal("local", select.View.GetComponentInChildren<UIPopupList>(true).value);
                select.View.Button.OnClick(); // the picker's button: log on again there
                Assert.True(GameStart.StepUntil(() => GameStart.InLobby && lobbyIns == 1, 30), GameStart.State);
                Assert.False(select.gameObject.activeSelf);
                Assert.Equal("local", Protocol.ServerEntryId);
            }
            finally { GameStart.Protocol.WhenLobbyIn -= lobbyIn; }
            Assert.Empty(game.Errors);
        }

        [Fact] // job 2: a server that takes the ping's connection and never answers: the ping's time limit ends it, frames go on
        public void PingWithoutReplyEndsAtTimeLimit()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var ping = new PingByTCPSocket("127.0.0.1", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port, 1f);
            var accepted = listener.AcceptTcpClientAsync();
            var frames = Task.Run(() => { while (!ping.HasCompleted) { AppThreadWatcher.Update(); Thread.Sleep(30); } }); // AppConfigurator.Update
            try
            {
                Assert.True(frames.Wait(TimeSpan.FromSeconds(5)), "the frame waits for the ping's thread");
                Assert.False(ping.CompletedSuccess);
            }
            finally { accepted.Result.Close(); listener.Stop(); frames.Wait(); }
        }

        [Fact] // job 3
        public void ReLoginFailsThenRetriesFromPopUp()
        {
            Assert.True(GameStart.StepUntil(() => GameStart.InLobby, 30), GameStart.State);
            // Settings that allow no reconnect attempt: the first failed log-on fails, as when the attempts run out.
            var attempts = typeof(NetConfig).GetField("serverReconnectAttemptsMax", BindingFlags.Instance | BindingFlags.NonPublic);
            object before = attempts.GetValue(AppConfigurator.Instance.NetConfig);
            attempts.SetValue(AppConfigurator.Instance.NetConfig, 0);
            try
            {
                AppStateSwitcher.ReLoginState.ToActive(); // as R_FacebookUnLink does
                Assert.True(GameStart.StepUntil(() => GameStart.Current is AppStateReLogin && Protocol.State != ConnectionStatus.Connected, 10), GameStart.State);
                game.Server.Game.Dispose(); // the server goes down during the re-login
                var popUp = UIController.Get<UIPopUp>();
                Assert.True(GameStart.StepUntil(() => popUp.HasAlreadyTag("protocolfailstatus"), 20), GameStart.State);
                Assert.Equal(ConnectionStatus.Failed, Protocol.State);
                Assert.Equal(Language.Get("APP_PROTOCOL_SERVER_UNVAILABLE"), typeof(UIPopUp).GetField("description", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(popUp));

                // The server is back; the pop-up's "try again" logs on, and the re-login goes on to the lobby.
                typeof(GameServerStandIn.GameServerStandIn).GetProperty("Game").SetValue(game.Server, new GameServerStandIn.GameServer(new GameServerStandIn.ServerOptions()));
                AndroidNativeFunctions.TestPress(DialogInterface.Positive);
                Assert.True(GameStart.StepUntil(() => GameStart.InLobby, 30), GameStart.State);
                Assert.False(popUp.HasAlreadyTag("protocolfailstatus"));
            }
            finally { attempts.SetValue(AppConfigurator.Instance.NetConfig, before); }
        }
    }
}
