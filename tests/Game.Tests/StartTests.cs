using UI.Model;
using Xunit;

namespace Game.Tests
{
    /// <summary>Job 1: from AppEntry to the lobby against the server stand-in.</summary>
    [Collection("PlayerLoop")]
    public class StartTests : IClassFixture<GameStart>
    {
        readonly GameStart game;
        public StartTests(GameStart game) { this.game = game; }

        [Fact]
        public void AppEntryReachesLobby()
        {
            Assert.True(BelteDex.Gizmo.IsStarted); // Gizmo session and profile arrived
            Assert.True(GameStart.Protocol.Account.IsPlayer);
            Assert.True(uint.TryParse(AppConfigurator.UserId, out _)); // logged on as a database id
            // Every config the server streamed was taken by its updater, and GameConfigurator's update completed.
            var configs = GameServerStandIn.GameData.LoadConfigs(Path.Combine(AppContext.BaseDirectory, "Configs"));
            var configurator = App.Game.GameConfigurator.Instance;
            Assert.All(configs.Keys, id => Assert.True(configurator.Configs[id].IsCorrect, "config " + id));
            Assert.True(configurator.HasClientData);
            Assert.True(configurator.Updater.CompletedSuccess);
            Assert.IsType<App.AppStateLobby>(GameStart.Current);
            Assert.True(GameStart.Current.IsDone);

            // UI_Model holds the player data the server sent (its PDATA config).
            var pdata = PData.PData.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Pdata]);
            Assert.True(UI_Model.IsInited && UI_Model.IsPdataInited);
            Assert.Equal((int)pdata.Stats.Silver, UI_Model.Account.Wallet.GetCurrency("__SILVER__").Amount);
            Assert.Equal((int)pdata.Stats.Gold, UI_Model.Account.Wallet.GetCurrency("__GOLD__").Amount);
            Assert.All(pdata.Inventory.Blobs, b => Assert.True(UI_Model.Blobs.IsBlobAvailable(b.Type)));
            Assert.Equal("player" + AppConfigurator.UserId, GameStart.Protocol.Account.Data.Stats.Name); // the log-on's own, in the config stream too
            Assert.Empty(game.Errors);
        }
    }
}
