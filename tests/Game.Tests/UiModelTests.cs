using App.Game;
using UI.Model;
using UI.Model.Prices;
using UI.Model.Rewards;
using UI.Model.Roulette;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Issue 5: the rules the lobby jobs rest on, read through the UI models after UI_Model.OnStaticDataReady and
    /// UI_Model.UpdateData on the server stand-in's configs (fed to GameConfigurator as UI_TestControl feeds it) and its
    /// player data with 30 gold, 150 silver, fish 1's skill 28 at the last grade and two chests of type 2.</summary>
    [Collection("PlayerLoop")]
    public class UiModelTests : IClassFixture<UiModelTests.Model>
    {
        public class Model : IDisposable
        {
            public readonly PData.PData Pdata;

            public Model()
            {
                string root = AppContext.BaseDirectory;
                while (!Directory.Exists(Path.Combine(root, "002_App"))) root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                var errors = new List<string>();
                Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Error || type == LogType.Exception) errors.Add(text); };
                Application.logMessageReceivedThreaded += onLog;
                PlayerLoopHost.Reset();
                PlayerLoopHost.Configure(Path.Combine(root, "002_App", "Resources"), Path.Combine(Path.GetTempPath(), "ui-model-" + Guid.NewGuid()));
                var configs = GameServerStandIn.GameData.LoadConfigs(Path.Combine(root, "stubs", "Server", "Configs"));
                var configurator = ScriptableSingleton<GameConfigurator>.Instance;
                configurator.Initialize(Application.version);
                configurator.ServerDataUpdate(ConfigInitialData.ConfigInitialData.Parser.ParseFrom(GameServerStandIn.GameData.ConfigInitialData(configs)).Data);
                Assert.True(configurator.Updater.CompletedSuccess);

                Pdata = PData.PData.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Pdata]);
                Pdata.Stats.Gold = 30;
                Pdata.Stats.Silver = 150;
                Pdata.Inventory.Blobs[0].Skills.First(s => s.SkillID == 28).Grade = 5;
                Pdata.Chests.Chests_.Add(new PData.ChestEntry { ChestTypeID = 2, Count = 2 });
                // UI_Model is static: when another class of this collection has already readied it, Refresh readies new sections.
                if (UI_Model.IsInited) UI_Model.Refresh(Pdata);
                else { UI_Model.OnStaticDataReady(1); UI_Model.UpdateData(Pdata); }
                PlayerLoopHost.Step();
                Application.logMessageReceivedThreaded -= onLog;
                Assert.Empty(errors); // every section readied and took the player data
            }

            public void Dispose() { PlayerLoopHost.Reset(); }
        }

        readonly Model model;
        public UiModelTests(Model model) { this.model = model; }

        static UI.Model.Lots.UI_ModelLot Lot(string id) { return UI_Model.Lots[id]; }

        [Fact]
        public void WalletPaysOnlyPricesItHolds()
        {
            var wallet = UI_Model.Account.Wallet;
            Assert.True(wallet.IsEnoughMoney(Lot("chest_2").PriceList)); // 10 gold of 30
            Assert.False(wallet.IsEnoughMoney(Lot("blob_2").PriceList)); // 50 gold of 30: short by 20
            Assert.Equal(20, wallet.CalcNotEnoughAmount(Lot("blob_2").PriceList.Prices.Single()));
            // 200 silver of 150: the 50 missing are exchanged for ceil(50 / 100 rate) = 1 gold, which the wallet holds.
            var silver = Lot("consumable_1").PriceList.Prices.Single();
            Assert.Equal(50, wallet.CalcNotEnoughAmount(silver));
            Assert.Equal(1, silver.GetPriceInGold(50));
            Assert.Equal(0, wallet.CalcNotEnoughAmount("__GOLD__", silver.GetPriceInGold(50)));
            Assert.True(Lot("blob_1").IsFree && wallet.IsEnoughMoney(Lot("blob_1").PriceList));
        }

        [Fact]
        public void BlobsAndSkillsFromPlayerData()
        {
            var fish1 = UI_Model.Blobs.Blobs.FindValue(1);
            var fish2 = UI_Model.Blobs.Blobs.FindValue(2);
            Assert.Same(fish1, UI_Model.Blobs.SelectedBlob);
            // The locked fish is bought through its lot: 50 gold for itself.
            Assert.False(fish2.IsAvailable);
            Assert.Equal("blob_2", fish2.Lot.LotID);
            Assert.Equal(50, ((UI_ModelPriceListInGame)fish2.Lot.PriceList).GetPriceGold());
            Assert.Equal(2u, Assert.IsType<UI_ModelRewardBlob>(fish2.Lot.Rewards.Single()).BlobTypId);
            Assert.False(fish2.Lot.Rewards.IsAlreadyHave());

            // Skill 27 at grade 1 upgrades for the grade-1 price (200 silver); skill 28 at the last grade has nothing to buy.
            var skill27 = fish1.SkillsCommon.Single(s => s.SkillID == 27);
            var skill28 = fish1.SkillsCommon.Single(s => s.SkillID == 28);
            Assert.Equal(1, skill27.CurrentGradeLevel);
            Assert.Equal(200, ((UI_ModelPriceListInGame)skill27.NextUpgradeLot.PriceList).GetPriceSilver());
            Assert.Null(skill28.NextUpgradeLot);
            Assert.Equal(skill28.CurrentGradeValue, skill28.NextGradeValue);
            // Fish 1's upgrade counter: 150 silver pays one 100-silver first grade of each grade-0 skill (29, 81, 82, 85, 108).
            Assert.Equal(5, UI_Model.Mediators.BlobsSkillsToUpgrade.GetBlobSkillsToUpgrade(1).CountNotResolvedActions);
            Assert.Equal(7, fish1.Level); // 1 + grades 1 and 5

            // Buying fish 2 makes it available, selects it, and its lot's reward is now had.
            var bought = model.Pdata.Clone();
            bought.Inventory.Blobs.Add(new PData.BlobEntry { BlobInvID = 2, Type = 2 });
            try
            {
                UI_Model.UpdateData(bought);
                Assert.True(fish2.IsAvailable);
                Assert.Same(fish2, UI_Model.Blobs.SelectedBlob);
                Assert.True(fish2.Lot.Rewards.IsAlreadyHave());
            }
            finally { UI_Model.UpdateData(model.Pdata); }
            Assert.Same(fish1, UI_Model.Blobs.SelectedBlob);
        }

        [Fact]
        public void RewardListsLinkStockableAndActivableRewardsToTheInventory()
        {
            var chests = UI_Model.Account.Inventory.Chests;
            // A chest reward goes to the inventory and can be opened; a consumable only goes to the inventory; silver neither.
            var chest = Lot("chest_1").Rewards;
            Assert.Same(chests.FindValue(1), chest.GetStockable().InvItem);
            Assert.Same(chest.GetStockable(), chest.GetOnlyActivable());
            var consumable = Lot("consumable_1").Rewards;
            Assert.Same(UI_Model.Account.Inventory.Consumables.FindValue(1), consumable.GetStockable().InvItem);
            Assert.Equal(3, consumable.GetStockable().InvItem.Amount);
            Assert.Null(consumable.GetAnyActivable());
            Assert.Null(Lot("silver_1000").Rewards.GetStockable());
            // The shop's consumable tab counts the chests its lots' activable rewards hold (1 + 2), not the consumables.
            Assert.Equal(3, UI_Model.Mediators.GetShopCategory(ConfigUiTypes.GameShopCategoryType.Consumable).CountNotResolvedActions.Value);
        }

        [Fact]
        public void RouletteLotsAndSpinFromLevelAndFreeRolls()
        {
            var roulette = UI_Model.Roulette;
            var types = ScriptableSingleton<GameConfigurator>.Instance.Roulettes;
            // Level 1 with a free roll: type 1's eight sectors, a free spin, a paid spin at the first level price (5 gold).
            Assert.Equal(eRouletteSpinType.Free, roulette.SpinType);
            Assert.Equal(types[1].Lots.Select(l => l.Reward), roulette.Lots.Select(l => l.Reward.StaticData));
            Assert.Equal(5, ((UI_ModelPriceListInGame)roulette.SpinBuyLot.PriceList).GetPriceGold());

            // Level 2, no free roll, roulette ads used up, second price level: type 2's sectors for 20 gold a spin.
            var paid = model.Pdata.Clone();
            paid.Stats.FreeRouletteRoll = 0;
            paid.Roulette.Level = 2;
            paid.Roulette.PriceLevel = 1;
            paid.Ads.List.Add(new PData.AdsEntry { AdsTypeID = ConfigAdsTypes.AdsTypeID.AdsRoulette, ShowCount = 3, LastShowTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
            try
            {
                UI_Model.UpdateData(paid);
                Assert.Equal(eRouletteSpinType.Price, roulette.SpinType);
                Assert.Equal(types[2].Lots.Select(l => l.Reward), roulette.Lots.Select(l => l.Reward.StaticData));
                Assert.Equal(20, ((UI_ModelPriceListInGame)roulette.SpinBuyLot.PriceList).GetPriceGold());
            }
            finally { UI_Model.UpdateData(model.Pdata); }
        }
    }
}
