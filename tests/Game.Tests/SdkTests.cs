using App.Game.Requesting;
using App.Game.Requesting.Requests;
using Xunit;

namespace Game.Tests
{
    /// <summary>The SDK stand-ins as the game in the lobby (GameStart) reaches them through its own classes.</summary>
    [Collection("PlayerLoop")]
    public class SdkTests : IClassFixture<SdkTests.Lobby>
    {
        /// <summary>The game started with the Fyber stand-in filling ad requests (this test's own call), so AdsFyber's first
        /// request at Ads.Initialize holds an ad.</summary>
        public sealed class Lobby : IDisposable
        {
            public readonly GameStart Game;
            public Lobby() { FyberPlugin.Fyber.TestSetFill(true); Game = new GameStart(); }
            public void Dispose() { FyberPlugin.Fyber.TestSetFill(false); Game.Dispose(); }
        }

        readonly Lobby lobby;
        public SdkTests(Lobby lobby) { this.lobby = lobby; }

        [Fact]
        public void AdClosedEarlyFailsTheWatchingRequestWithoutEnd()
        {
            var commands = lobby.Game.Server.Game;
            // Closed early: the request fails without an end command.
            int ends = commands.Received.Count(c => c.Cmd == 19 || c.Cmd == 36);
            var aborted = Requester.Add<R_AdsWatching>(ConfigAdsTypes.AdsTypeID.AdsRoulette, (Action<eRequestResult>)(r => { }), (Action<eRequestResult>)(r => { }));
            Assert.True(GameStart.StepUntil(() => aborted.Completed), GameStart.State);
            Assert.Equal(eRequestResult.Failure, aborted.Result);
            Assert.Equal(ends, commands.Received.Count(c => c.Cmd == 19 || c.Cmd == 36));
        }

        [Fact]
        public void FacebookInitLetsSocialConfigurationFinish()
        {
            // As AppGameConfiguration does: SocialConfigurate links SocialNetworkFacebook, whose Initialize is the yield it waits on.
            AppConfigurator.Instance.SocialConfigurate();
            var init = Assert.IsType<App.Net.FacebookInitializeYield>(App.Net.SocialNetwork.Initialize());
            Assert.False(init.keepWaiting);
            Assert.True(init.CompletedSuccess);
            Assert.True(App.Net.SocialNetwork.IsFacebook && App.Net.SocialNetwork.IsInitialized);
        }
    }
}
