using App.Game;
using UI.Model;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The rules the lobby jobs rest on, read through the UI models after UI_Model.OnStaticDataReady and
    /// UI_Model.UpdateData on the server stand-in's configs (fed to GameConfigurator as UI_TestControl feeds it) and its
    /// player data with 30 gold, 150 silver and two chests of type 2.</summary>
    [Collection("PlayerLoop")]
    public class UiModelTests : IClassFixture<UiModelTests.Model>
    {
        public class Model : IDisposable
        {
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

                var pdata = PData.PData.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Pdata]);
                pdata.Stats.Gold = 30;
                pdata.Stats.Silver = 150;
                pdata.Chests.Chests_.Add(new PData.ChestEntry { ChestTypeID = 2, Count = 2 });
                // UI_Model is static: when another class of this collection has already readied it, Refresh readies new sections.
                if (UI_Model.IsInited) UI_Model.Refresh(pdata);
                else { UI_Model.OnStaticDataReady(1); UI_Model.UpdateData(pdata); }
                PlayerLoopHost.Step();
                Application.logMessageReceivedThreaded -= onLog;
                Assert.Empty(errors); // every section readied and took the player data
            }

            public void Dispose() { PlayerLoopHost.Reset(); }
        }

        public UiModelTests(Model model) { }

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
    }
}
