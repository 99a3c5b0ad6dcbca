using System.Reflection;
using App.Game;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using Fish2.UI.Common.Utils;
using GameServerStandIn;
using UI.Model;
using Xunit;
using static ConfigInitialData.InitialDataID;

namespace Game.Tests
{
    /// <summary>Jobs 7-13 from the lobby the game reached (one start shared; each test looks only at the commands it caused):
    /// each test calls what the screen's button calls and checks the command the server stand-in received and the answer's effect.</summary>
    [Collection("PlayerLoop")]
    public class LobbyShopJobsTests : IClassFixture<GameStart>, IDisposable
    {
        readonly GameStart game;
        readonly int before;
        GameServer Server { get { return game.Server.Game; } }

        public LobbyShopJobsTests(GameStart game)
        {
            this.game = game;
            Assert.True(GameStart.InLobby, GameStart.State);
            before = Server.Received.Length;
        }

        /// <summary>The UI writes off the loans of an answer once their rewards have flown to the wallet; the tests do it at the end.</summary>
        public void Dispose()
        {
            Server.Answer = null;
            UI_Model.ChargeOffAllLoans();
        }

        static int Crc(ConfigInitialData.InitialDataID id) { return GameConfigurator.Instance.ConfigCRC(id); }

        /// <summary>Steps the game until the request has its answer.</summary>
        static T Done<T>(T request) where T : IRequest
        {
            Assert.NotNull(request);
            Assert.True(GameStart.StepUntil(() => request.Result != eRequestResult.None, 10), request + " got no answer");
            return request;
        }

        /// <summary>The commands with this number the server received since the test began.</summary>
        GameServer.Command[] Sent(short cmd) { return Server.Received.Skip(before).Where(c => c.Cmd == cmd).ToArray(); }

        GameServer.Command SentOnce(short cmd)
        {
            var all = Sent(cmd);
            Assert.Single(all);
            return all[0];
        }

        /// <summary>The server sends the player data of its PDATA config, changed by the test, in full (as at log-on).</summary>
        void SendPlayerData(Action<PData.PData> change)
        {
            var configs = GameData.LoadConfigs(Path.Combine(AppContext.BaseDirectory, "Configs"));
            uint id = uint.Parse(AppConfigurator.UserId);
            var pdata = PData.PData.Parser.ParseFrom(GameData.PlayerData(configs[(uint)Pdata], id, "player" + id));
            change(pdata);
            Server.SendPlayerData(Google.Protobuf.MessageExtensions.ToByteArray(pdata));
        }

        /// <summary>What UI_ShopLotButton / UI_BuyButton do on a click: the lot's buy operation makes the purchase request.</summary>
        static IRequest Buy(UI.Model.Lots.UI_ModelLot lot)
        {
            return UI_BuyOperationsMediator.Instance.GetBuyOperationData("test_" + lot.LotID, "c_btn_buy_default", lot.CreatePurchaseRequest).CreateBuyRequest();
        }

        [Fact] // job 7: an in-game lot bought from the shop (R_PurchaseInGame, 7: crc of the internal lots, 0, product id)
        public void ShopInGameLot()
        {
            var shopLot = UI_Model.GameShop.Lots.First(l => l.Lot is UI.Model.Lots.UI_ModelLotInGamePrice && l.Lot.IsReady && !l.Lot.IsFree);
            var request = Done(Buy(shopLot.Lot));
            Assert.Equal(eRequestResult.Success, request.Result);
            var c = SentOnce(7);
            Assert.Equal(new long[] { Crc(InternalLots), 0 }, c.Ints);
            Assert.Equal(new[] { shopLot.Lot.ProductID }, c.Strs);
        }

        [Fact] // job 7: the answer's rewards become the request's loans (what UI_ShopLotButton flies to the wallet)
        public void ShopInGameLotRewardsFromAnswer()
        {
            var lot = UI_Model.Lots["silver_1000"];
            var reward = new ConfigRewards.RewardList();
            reward.List.Add(new ConfigRewards.Reward { Silver = 1000 });
            Server.Answer = c => c.Cmd == 7 ? ((short)0, Google.Protobuf.MessageExtensions.ToByteArray(reward)) : null;
            var request = (RequestLoanBase)Done(Buy(lot));
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal("silver_1000", SentOnce(7).Strs[0]);
            Assert.Contains(request.LoanList.LoanList, l => l.LendAmount == 1000);
        }

        /// <summary>Buys a real-money lot, returning the store's failure reasons (StoreMobileController.PaymentFail args[1]).</summary>
        static (IRequest, List<string>) BuyRealMoney(UI.Model.Lots.UI_ModelLotRealPrice lot)
        {
            var reasons = new List<string>();
            Action<object[]> onFail = args => reasons.Add(args[1] as string);
            App.Game.Store.OnPaymentFail += onFail;
            try { return (Done(Buy(lot)), reasons); }
            finally { App.Game.Store.OnPaymentFail -= onFail; }
        }

        [Fact] // job 7: a real-money lot: the billing stand-in answers unpaid, the purchase fails and nothing is verified
        public void ShopRealMoneyLotUnpaid()
        {
            var lot = UI_Model.Lots.ExternalLots["gold_100"];
            Assert.True(lot.IsReady); // the store's product answer arrived (R_GetProductRealPrice)
            Assert.Equal("gold_100", lot.ProductID);
            var (request, reasons) = BuyRealMoney(lot);
            Assert.IsType<R_PurchaseRealPrice>(request);
            Assert.Equal(eRequestResult.Failure, request.Result);
            Assert.Equal(new[] { "PaymentDeclined" }, reasons);
            Assert.Empty(Sent(6));
        }

        [Fact] // job 7: paid by the test's own call, the receipt is still checked on the device: the stand-in validator holds no store key
        public void ShopRealMoneyLotPaidReceiptRefused()
        {
            var lot = UI_Model.Lots.ExternalLots["gold_500"];
            UnityEngine.Purchasing.UnityPurchasing.TestSetPaid(lot.ProductID, true);
            var (request, reasons) = BuyRealMoney(lot);
            Assert.Equal(eRequestResult.Failure, request.Result);
            Assert.Equal(new[] { "not_valid_receipt" }, reasons);
            Assert.Empty(Sent(6));
        }

        [Fact] // job 7: an upgrade in the shop (UI_ShopLotUpgrade: R_OpenBonusSkill, 5: skill id, crc of the skills)
        public void ShopUpgrade()
        {
            var skill = UI_Model.Account.BonusSkills[0].Skills[0];
            var request = Done(Requester.Add<R_OpenBonusSkill>(skill.SkillID));
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal(new long[] { skill.SkillID, Crc(Skills) }, SentOnce(5).Ints);
        }

        [Fact] // job 7: a shop tile the category despawns (UI_ShopLot.Clear) and spawns again (MountShopEntry) still answers its info button
        public void ShopLotTileReusedKeepsInfoClick()
        {
            var go = new UnityEngine.GameObject("UI_ShopLot");
            go.SetActive(false);
            var tile = go.AddComponent<Fish2.UI.Lobby.Shop.UI_ShopLot>();
            var trigger = go.AddComponent<UIEventTrigger>();
            foreach (var (name, value) in new (string, object)[] { ("infoBtn", new UnityEngine.GameObject("info")), ("infoBtnTrigger", trigger), ("lotWidget", go.AddComponent<UIWidget>()) })
                typeof(Fish2.UI.Lobby.Shop.UI_ShopLot).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tile, value);
            go.SetActive(true);
            typeof(UI.Common.UI_Behaviour).GetMethod("OnSpawned", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tile, null); // as the pool spawns it
            tile.Clear();
            tile.MountShopEntry(new UI.Model.Mediators.GameShop.UI_ModelShopEntry());
            Assert.Single(trigger.onClick);
            UnityEngine.Object.Destroy(go);
        }

        [Fact] // job 7: a consumable from the shop's consumables category
        public void ShopConsumable()
        {
            var category = (UI.Model.Mediators.GameShop.UI_ModelShopCategory_General)UI_Model.Mediators.GetShopCategory(ConfigUiTypes.GameShopCategoryType.Consumable);
            var entry = category.ShopEntries.First(e => e.ShopLot != null && e.Inv is UI.Model.Inventory.UI_ModelInvItemConsumable);
            var request = Done(Buy(entry.ShopLot.Lot));
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal(entry.ShopLot.Lot.ProductID, SentOnce(7).Strs[0]);
        }

        [Fact] // job 8: silver short: UI_ExchangeElement asks the price to exchange (R_ExchangeSilver, 23: gold, silver, crc of the game config)
        public void ExchangeSilverWhenShort()
        {
            var price = new UI.Model.Prices.UI_ModelPriceSilver(UI_Model.Account.Wallet.GetCurrency("__SILVER__").Amount + 250);
            int shortBy = UI_Model.Account.Wallet.CalcNotEnoughAmount(price);
            Assert.Equal(250, shortBy);
            var request = Done(price.CreateExchangeRequest(shortBy));
            Assert.Equal(eRequestResult.Success, request.Result);
            int rate = (int)GameConfigurator.Instance.GlobalConfigGame.Economics.GoldToSilverExchangeRate;
            Assert.Equal(new long[] { (250 + rate - 1) / rate, 250, Crc(ConfigInitialData.InitialDataID.ConfigGame) }, SentOnce(23).Ints);
        }

        [Fact] // job 8 through: a lot the silver doesn't cover (UI_BuyButton opens UI_ModalExchange), its rows exchange the shortage, its proceed button buys
        public void ExchangeThenBuy()
        {
            var wallet = UI_Model.Account.Wallet;
            var lot = UI_Model.Lots["consumable_1"];
            var operation = UI_BuyOperationsMediator.Instance.GetBuyOperationData("test_" + lot.LotID, "c_btn_buy_default", lot.CreatePurchaseRequest);
            try
            {
                SendPlayerData(p => p.Stats.Silver = 50);
                Assert.True(GameStart.StepUntil(() => wallet.GetCurrency("__SILVER__").Amount == 50, 10));
                Assert.False(wallet.IsEnoughMoney(lot.PriceList));
                foreach (var price in lot.PriceList.Prices) // UI_ExchangeElement.HandleExchangeBtn, one row per price
                {
                    int shortBy = wallet.CalcNotEnoughAmount(price);
                    if (shortBy > 0) Assert.Equal(eRequestResult.Success, Done(price.CreateExchangeRequest(shortBy)).Result);
                }
                int rate = (int)GameConfigurator.Instance.GlobalConfigGame.Economics.GoldToSilverExchangeRate;
                int need = lot.PriceList.Prices.Single().Amount - 50;
                Assert.Equal(new long[] { (need + rate - 1) / rate, need, Crc(ConfigInitialData.InitialDataID.ConfigGame) }, SentOnce(23).Ints);

                SendPlayerData(p => p.Stats.Silver = (uint)(50 + need)); // the server's answer in player data
                Assert.True(GameStart.StepUntil(() => wallet.IsEnoughMoney(lot.PriceList), 10));
                Assert.Equal(eRequestResult.Success, Done(operation.CreateBuyRequest()).Result); // UI_ModalExchange.HandleOperationProceedButtonClick
                Assert.Equal(new[] { "consumable_1" }, SentOnce(7).Strs);
            }
            finally { SendPlayerData(p => { }); }
            Assert.True(GameStart.StepUntil(() => wallet.GetCurrency("__SILVER__").Amount == 5000, 10));
        }

        [Fact] // job 8: tokens short (R_ExchangeTokens, 24: crc of the tokens, count, token type)
        public void ExchangeTokensWhenShort()
        {
            var price = new UI.Model.Prices.UI_ModelPriceToken("pearl", 25);
            int shortBy = UI_Model.Account.Wallet.CalcNotEnoughAmount(price);
            Assert.True(shortBy > 0);
            var request = Done(price.CreateExchangeRequest(shortBy));
            Assert.Equal(eRequestResult.Success, request.Result);
            var c = SentOnce(24);
            Assert.Equal(new long[] { Crc(Tokens), shortBy }, c.Ints);
            Assert.Equal(new[] { "pearl" }, c.Strs);
        }

        [Fact] // job 9: unlock a fish (UI_FishSelectorButton buys its lot, R_PurchaseInGame 7), the player data then has it, select it (UI_MeScreen.OnSelectFishButtonDown)
        public void FishUnlockAndSelect()
        {
            var own = UI_Model.Blobs.SelectedBlob;
            Assert.True(own.IsAvailable);
            var locked = UI_Model.Blobs.Blobs.Values.First(b => !b.IsAvailable && b.Lot != null && b.Lot.IsReady);
            var request = Done(Buy(locked.Lot));
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal(locked.Lot.ProductID, SentOnce(7).Strs[0]);

            // the server's new player data (sent by the test: the stand-in has no game rules) has the fish
            SendPlayerData(p => p.Inventory.Blobs.Add(new PData.BlobEntry { BlobInvID = 2, Type = locked.BlobTypeID }));
            Assert.True(GameStart.StepUntil(() => locked.IsAvailable, 10), "the fish did not become available");

            UI_Model.Blobs.SelectedBlob = locked;
            Assert.Same(locked, UI_Model.Blobs.SelectedBlob);
            Assert.Equal((int)locked.BlobTypeID, UnityEngine.PlayerPrefs.GetInt("SelectedBlobTypeID"));
            Assert.Equal((int)own.BlobTypeID, UnityEngine.PlayerPrefs.GetInt("PrevSelectedBlobTypeID"));
            UI_Model.Blobs.SelectedBlob = own;
            SendPlayerData(p => { });
            Assert.True(GameStart.StepUntil(() => !locked.IsAvailable, 10));
        }

        [Fact] // job 9: upgrade a fish skill (UI_MeScreen / UI_AbilityBlob: R_OpenBlobSkill, 4: blob type, skill id, crc of the skills)
        public void FishUpgradeSkill()
        {
            var blob = UI_Model.Blobs.Blobs.Values.First(b => b.IsAvailable);
            var skill = blob.SkillsCommon[0];
            var request = Done(Requester.Add<R_OpenBlobSkill>(blob.BlobTypeID, skill.SkillID));
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal(new long[] { blob.BlobTypeID, skill.SkillID, Crc(Skills) }, SentOnce(4).Ints);

            // the next grade's price is the UI_Skill buy button's lot; the server's player data with the new grade moves the skill on
            Assert.True(skill.NextUpgradeLot != null && skill.NextUpgradeLot.IsReady);
            int grade = skill.CurrentGradeLevel;
            try
            {
                SendPlayerData(p => p.Inventory.Blobs.First(b => b.Type == blob.BlobTypeID).Skills.First(k => k.SkillID == skill.SkillID).Grade = (uint)grade + 1);
                Assert.True(GameStart.StepUntil(() => skill.CurrentGradeLevel == grade + 1, 10), "the grade did not change");
            }
            finally { SendPlayerData(p => { }); }
            Assert.True(GameStart.StepUntil(() => skill.CurrentGradeLevel == grade, 10));
        }

        [Fact] // job 10: open a chest from the inventory (UI_RewardChest: R_OpenChest, 18: chest type), then re-open (R_ReOpenedChest, 20)
        public void ChestOpenAndReopen()
        {
            var chest = UI_Model.Account.Inventory.Chests.Values.First(c => c.Amount > 0);
            var open = Done(Requester.Add<R_OpenChest>(chest.StaticData.ChestTypeID));
            Assert.Equal(eRequestResult.Success, open.Result);
            Assert.Equal(new long[] { chest.StaticData.ChestTypeID, 0, 0 }, SentOnce(18).Ints);
            // the server's player data then has one chest less (UI_RewardChest offers the next one while any are left)
            int count = chest.Amount;
            try
            {
                SendPlayerData(p => p.Chests.Chests_.First(e => e.ChestTypeID == chest.StaticData.ChestTypeID).Count = (uint)count - 1);
                Assert.True(GameStart.StepUntil(() => chest.Amount == count - 1, 10), "the chest count did not change");
            }
            finally { SendPlayerData(p => { }); }
            Assert.True(GameStart.StepUntil(() => chest.Amount == count, 10));
            var reopen = Done(Requester.Add<R_ReOpenedChest>());
            Assert.Equal(eRequestResult.Success, reopen.Result);
            Assert.Equal(new long[] { 0, 0, 0 }, SentOnce(20).Ints);
        }

        /// <summary>What UI_AdsButton.OnButtonClick does for an ad type.</summary>
        static R_AdsWatching WatchAd(ConfigAdsTypes.AdsTypeID type, List<string> log)
        {
            return Requester.Add<R_AdsWatching>(type, (Action<eRequestResult>)(r => log.Add("start " + r)), (Action<eRequestResult>)(r => log.Add("end " + r)));
        }

        [Fact] // job 11 (free chest) with no ad to show (the ad stand-in's default): start (21) and "not watched" (36, NotAvailable), one transaction id
        public void RewardedAdFreeChestNoFill()
        {
            Assert.NotNull(UI_Model.Ads[ConfigAdsTypes.AdsTypeID.AdsFreeChest]);
            var log = new List<string>();
            var request = Done(WatchAd(ConfigAdsTypes.AdsTypeID.AdsFreeChest, log));
            Assert.Equal(eRequestResult.Success, request.Result); // the server took the end report
            var start = SentOnce(21);
            Assert.Equal(new long[] { (long)ConfigAdsTypes.AdsTypeID.AdsFreeChest, (long)ConfigAdsTypes.AdsWatchResult.StartWatching }, start.Ints);
            var end = SentOnce(36);
            Assert.Equal(new long[] { (long)ConfigAdsTypes.AdsTypeID.AdsFreeChest, (long)ConfigAdsTypes.AdsWatchResult.NotAvailable }, end.Ints);
            Assert.Empty(Sent(19));
            Assert.Equal(start.Strs, end.Strs);
            Assert.Equal(new[] { "start Success", "end Success" }, log);
        }

        [Fact] // job 11/12: fish rent (UI_ModalRentFishSpecialOffer's ads button) with an ad the test's own calls fill and watch: "watched" (19, Ok)
        public void RewardedAdFishRentWatched()
        {
            FyberPlugin.Fyber.TestSetFill(true);
            try
            {
                Assert.True(GameStart.StepUntil(() => App.Ads.IsReadyToWatching, 40), "no ad came");
                FyberPlugin.Fyber.TestSetFill(false); // the ad requested after this one finds none, as the other tests expect
                FyberPlugin.Fyber.TestSetWatched(true);
                var log = new List<string>();
                var request = Done(WatchAd(ConfigAdsTypes.AdsTypeID.AdsBlobRent, log));
                Assert.Equal(eRequestResult.Success, request.Result);
                Assert.Equal((long)ConfigAdsTypes.AdsTypeID.AdsBlobRent, SentOnce(21).Ints[0]);
                Assert.Equal(new long[] { (long)ConfigAdsTypes.AdsTypeID.AdsBlobRent, (long)ConfigAdsTypes.AdsWatchResult.Ok }, SentOnce(19).Ints);
                Assert.Empty(Sent(36));
            }
            finally { FyberPlugin.Fyber.TestSetFill(false); FyberPlugin.Fyber.TestSetWatched(false); }
        }

        [Fact] // job 11: an ads button whose ad has no charges left waits (UI_AdsButton state Wait) disabled, frame after frame
        public void AdsButtonWithoutChargesStaysDisabled()
        {
            var go = new UnityEngine.GameObject("AdsButton");
            try
            {
                uint now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                SendPlayerData(p => p.Ads.List.Add(new PData.AdsEntry { AdsTypeID = ConfigAdsTypes.AdsTypeID.AdsFreeChest, ShowCount = 100, LastShowTime = now }));
                Assert.True(GameStart.StepUntil(() => !UI_Model.Ads[ConfigAdsTypes.AdsTypeID.AdsFreeChest].IsAvailable, 10));
                var button = go.AddComponent<UIButton>();
                var ads = go.AddComponent<Fish2.UI.Lobby.Common.Buttons.UI_AdsButton>(); // the free chest's, its default type
                Assert.True(GameStart.StepUntil(() => ads.CurrentState == Fish2.UI.Lobby.Common.Buttons.eAdsButtonState.Wait, 5), ads.CurrentState.ToString());
                GameStart.StepUntil(() => false, 0.3); // it redraws every frame
                Assert.False(button.isEnabled);
            }
            finally { UnityEngine.Object.Destroy(go); SendPlayerData(p => { }); }
        }

        [Fact] // job 12: the rent offer pops up (UI_PopUp_FishUnlock) only while the player data names a rent fish the player lacks
        public void FishRentOfferFollowsPlayerData()
        {
            Assert.Equal(0u, UI_Model.Ads.BlobRentInfo.CurrentBlobID); // the config's player data has none
            Assert.False(Fish2.UI.Lobby.Common.PopUps.UI_PopUp_FishUnlock.IsCorrectCurrentBlobForRent());
            var locked = UI_Model.Blobs.Blobs.Values.First(b => !b.IsAvailable);
            try
            {
                SendPlayerData(p => p.Ads.AdsBlobRent.CurrentBlobID = locked.BlobTypeID);
                Assert.True(GameStart.StepUntil(() => UI_Model.Ads.BlobRentInfo.CurrentBlobID == locked.BlobTypeID, 10));
                Assert.True(Fish2.UI.Lobby.Common.PopUps.UI_PopUp_FishUnlock.IsCorrectCurrentBlobForRent());
            }
            finally { SendPlayerData(p => { }); }
            Assert.True(GameStart.StepUntil(() => UI_Model.Ads.BlobRentInfo.CurrentBlobID == 0, 10));
        }

        [Fact] // job 12: the special offer (UI_MainScreenSpecialOffer opens its shop lot; buying is a real-money purchase, unpaid)
        public void SpecialOfferLot()
        {
            List<UI.Model.GameShop.UI_ModelGameShopLot> best = null;
            Action<List<UI.Model.GameShop.UI_ModelGameShopLot>> onBest = l => best = l;
            UI_Model.Offers.WhenBestOffersChangedEvent += onBest;
            UI_Model.Offers.WhenBestOffersChangedEvent -= onBest;
            Assert.NotNull(best);
            var offer = Assert.Single(best);
            Assert.Equal("starter_pack", offer.Lot.ProductID);
            var (request, reasons) = BuyRealMoney((UI.Model.Lots.UI_ModelLotRealPrice)offer.Lot);
            Assert.Equal(eRequestResult.Failure, request.Result);
            Assert.Equal(new[] { "PaymentDeclined" }, reasons);
        }

        [Fact] // job 13: the roulette's free spin (UI_WheelRunButton.HandleClickSpinFree: R_RunRoulette, 17); the answer names the lot
        public void RouletteSpin()
        {
            Assert.True(UI_Model.Roulette.IsAvailable);
            var request = Done(Requester.Add<R_RunRoulette>());
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal(new long[] { 0, 0, 0 }, SentOnce(17).Ints);
            Assert.Equal(0, request.LotID);
        }

        [Fact] // job 13: the spin the wheel offers follows the player data (free roll, then the roulette ad, then a price); the paid spin (UI_WheelRunButton's buy operation) sends 17
        public void RouletteSpinTypeFollowsPlayerData()
        {
            var roulette = UI_Model.Roulette;
            Assert.Equal(UI.Model.Roulette.eRouletteSpinType.Free, roulette.SpinType); // freeRouletteRoll 1
            try
            {
                SendPlayerData(p => p.Stats.FreeRouletteRoll = 0);
                Assert.True(GameStart.StepUntil(() => roulette.SpinType == UI.Model.Roulette.eRouletteSpinType.Ads, 10), roulette.SpinType.ToString());
                uint now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                SendPlayerData(p =>
                {
                    p.Stats.FreeRouletteRoll = 0;
                    p.Ads.List.Add(new PData.AdsEntry { AdsTypeID = ConfigAdsTypes.AdsTypeID.AdsRoulette, ShowCount = 3, LastShowTime = now });
                });
                Assert.True(GameStart.StepUntil(() => roulette.SpinType == UI.Model.Roulette.eRouletteSpinType.Price, 10), roulette.SpinType.ToString());
                Assert.True(roulette.SpinBuyLot != null && roulette.SpinBuyLot.IsReady);
                var operation = UI_BuyOperationsMediator.Instance.GetBuyOperationData("test_roulette", null, () => Requester.Add<R_RunRoulette>());
                Assert.Equal(eRequestResult.Success, Done(operation.CreateBuyRequest()).Result);
                SentOnce(17);
            }
            finally { SendPlayerData(p => { }); }
            Assert.True(GameStart.StepUntil(() => roulette.SpinType == UI.Model.Roulette.eRouletteSpinType.Free, 10));
        }

        [Fact] // rule: a failed answer fails the purchase (and the button's flight of rewards does not run)
        public void FailedPurchaseAnswer()
        {
            Server.Answer = c => c.Cmd == 7 ? ((short)1, null) : null;
            var request = (RequestLoanBase)Done(Buy(UI_Model.Lots["consumable_1"]));
            Assert.Equal(eRequestResult.Failure, request.Result);
            Assert.Empty(request.LoanList.LoanList);
        }

        static byte[] Rewards(params ConfigRewards.Reward[] rewards)
        {
            var list = new ConfigRewards.RewardList();
            list.List.Add(rewards);
            return Google.Protobuf.MessageExtensions.ToByteArray(list);
        }

        [Fact] // job 10: the chest's contents come in the answer and become the request's loans (what UI_RewardChest shows one by one)
        public void ChestOpenShowsAnsweredRewards()
        {
            var chest = UI_Model.Account.Inventory.Chests.Values.First();
            Server.Answer = c => c.Cmd == 18 ? ((short)0, Rewards(new ConfigRewards.Reward { Silver = 300 }, new ConfigRewards.Reward { Gold = 7 })) : null;
            var open = Done(Requester.Add<R_OpenChest>(chest.StaticData.ChestTypeID));
            Assert.Equal(eRequestResult.Success, open.Result);
            Assert.Equal(new[] { 300, 7 }, open.LoanList.LoanList.Select(l => l.LendAmount).OrderByDescending(x => x));
        }

        [Fact] // rule (job 13): a roulette answer "cooldown" puts the spin back in the queue; it is sent again and the next answer names the lot
        public void RouletteCooldownIsRetried()
        {
            int answers = 0;
            Server.Answer = c => c.Cmd != 17 ? null : ++answers == 1 ? ((short)1, System.Text.Encoding.UTF8.GetBytes("cooldown")) : ((short)0, System.Text.Encoding.UTF8.GetBytes("2"));
            var request = Requester.Add<R_RunRoulette>();
            Assert.True(GameStart.StepUntil(() => request.Result != eRequestResult.None, 15));
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal(2, request.LotID);
            Assert.Equal(2, Sent(17).Length);
        }

        [Fact] // rule (job 13): a failed roulette answer fails the spin (UI_WheelRunButton frees the button) and the lobby goes on
        public void RouletteFailedAnswer()
        {
            Server.Answer = c => c.Cmd == 17 ? ((short)1, null) : null;
            var request = Done(Requester.Add<R_RunRoulette>());
            Assert.Equal(eRequestResult.Failure, request.Result);
            Server.Answer = null;
            Assert.Equal(eRequestResult.Success, Done(Requester.Add<R_RunRoulette>()).Result);
            Assert.True(GameStart.InLobby);
        }

        [Fact] // rule (job 8): exchanging needs the gold: silver short by more than the gold buys leaves gold short (UI_ExchangeElement then offers the shop)
        public void ExchangeBeyondTheGoldLeavesGoldShort()
        {
            var wallet = UI_Model.Account.Wallet;
            int gold = wallet.GetCurrency("__GOLD__").Amount, rate = (int)GameConfigurator.Instance.GlobalConfigGame.Economics.GoldToSilverExchangeRate;
            var price = new UI.Model.Prices.UI_ModelPriceSilver(wallet.GetCurrency("__SILVER__").Amount + gold * rate + 1);
            int silverShort = wallet.CalcNotEnoughAmount(price);
            Assert.Equal(gold * rate + 1, silverShort);
            Assert.Equal(1, wallet.CalcNotEnoughAmount("__GOLD__", price.GetPriceInGold(silverShort)));
        }

        [Fact] // rule (jobs 7-10): an answer "configs out of date" fails the request and the game fetches the configs again (R_GetConfigs, 15)
        public void OutdatedConfigsAnswerRefetchesConfigs()
        {
            Server.Answer = c => c.Cmd == 23 ? ((short)AccountCommands.ERRORS.ResNeedUpdateConfigs, null) : null;
            var request = Done(new UI.Model.Prices.UI_ModelPriceSilver(UI_Model.Account.Wallet.GetCurrency("__SILVER__").Amount + 100).CreateExchangeRequest(100));
            Assert.Equal(eRequestResult.Failure, request.Result);
            Assert.True(GameStart.StepUntil(() => Sent(15).Length > 0 && GameConfigurator.Instance.Updater.CompletedSuccess, 10));
            Assert.True(GameStart.InLobby);
        }
    }
}
