using App.Game.Requesting;
using App.Game.Requesting.Requests;
using UI.Model;
using Xunit;

namespace Game.Tests
{
    /// <summary>Issue 7: the SDK stand-ins as the game in the lobby (GameStart) reaches them through its own classes.</summary>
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
        public void RealMoneyPurchaseEndsUnpaidThroughNativePaymentFail()
        {
            Assert.True(App.Game.Store.IsInitialized); // StoreMobileController took the external lots as products
            // The shop's real-money lot buys through Requester -> ProtocolRequestVisitor -> Store -> Unity IAP, which declines;
            // StoreMobileController.PaymentFail raises OnPaymentFail and GameProtocol.NativePaymentFail fails the request.
            object[] fail = null;
            Action<object[]> onFail = args => fail = args;
            App.Game.Store.OnPaymentFail += onFail;
            try
            {
                var request = (R_PurchaseRealPrice)UI_Model.Lots["gold_100"].CreatePurchaseRequest();
                Assert.True(GameStart.StepUntil(() => request.Completed), GameStart.State);
                Assert.Equal(eRequestResult.Failure, request.Result);
                Assert.Equal(new object[] { "gold_100", "PaymentDeclined", true }, fail);
            }
            finally { App.Game.Store.OnPaymentFail -= onFail; }
        }

        [Fact]
        public void AdShownThroughFyberReachesTheWatchingRequestsEnd()
        {
            var commands = lobby.Game.Server.Game;
            // Watched to the end: the server hears the start (21) and the watched end (19) with the transaction id.
            FyberPlugin.Fyber.TestSetWatched(true);
            string transaction = App.Ads.Request.TransactionID;
            eRequestResult? ended = null;
            var watched = Requester.Add<R_AdsWatching>(ConfigAdsTypes.AdsTypeID.AdsRoulette, (Action<eRequestResult>)(r => { }), (Action<eRequestResult>)(r => ended = r));
            Assert.True(GameStart.StepUntil(() => watched.Completed), GameStart.State);
            Assert.Equal(eRequestResult.Success, watched.Result);
            Assert.Equal(eRequestResult.Success, ended);
            var end = commands.Received.Last(c => c.Cmd == 19);
            Assert.Equal(new long[] { (long)ConfigAdsTypes.AdsTypeID.AdsRoulette, (long)ConfigAdsTypes.AdsWatchResult.Ok }, end.Ints);
            Assert.Equal(transaction, end.Strs.Single());
            Assert.NotEqual(transaction, App.Ads.Request.TransactionID); // the next ad is a new transaction

            // Closed early: the request fails without an end command.
            int ends = commands.Received.Count(c => c.Cmd == 19 || c.Cmd == 36);
            var aborted = Requester.Add<R_AdsWatching>(ConfigAdsTypes.AdsTypeID.AdsRoulette, (Action<eRequestResult>)(r => { }), (Action<eRequestResult>)(r => ended = r));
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
