using System.Reflection;
using Google.Protobuf;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The UI test harness (UI_TestControl) started as the example starts it: the server stand-in's configs as
    /// initial data, the recorded player data from its PDATA config plus two chests; UI_TestFakeServer answers requests.</summary>
    [Collection("PlayerLoop")]
    public class UiTestHarnessTests : IClassFixture<UiTestHarnessTests.Harness>
    {
        /// <summary>One harness per process: UI_Model is static and its sections initialise once.</summary>
        public class Harness : IDisposable
        {
            public readonly uint ChestTypeID;
            public readonly int ChestsShownAtStart;

            public Harness()
            {
                PlayerLoopHost.Reset();
                if (UI.Model.UI_Model.IsInited || BelteDex.Gizmo.IsConfigured) GameStart.ClearStatics();
                string root = RepoRoot();
                Directory.SetCurrentDirectory(Path.Combine(root, "002_App")); // as the example: the fake server's recordings are read from there
                PlayerLoopHost.Configure(Path.Combine(root, "002_App", "Resources"), Path.Combine(Path.GetTempPath(), "ui-test-" + Guid.NewGuid()));
                var configs = GameServerStandIn.GameData.LoadConfigs(Path.Combine(root, "stubs", "Server", "Configs"));
                ChestTypeID = ConfigChestTypes.ConfigChestTypes.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Chests]).ChestTypes.Keys.First();
                var pdata = PData.PData.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Pdata]);
                pdata.Chests = new PData.Chests { Chests_ = { new PData.ChestEntry { ChestTypeID = ChestTypeID, Count = 2 } } };
                pdata.Offers ??= new PData.Offers();
                pdata.Tokens ??= new PData.Tokens();

                var scene = new GameObject("UI_TestControl");
                scene.SetActive(false);
                var control = scene.AddComponent<UI.Tests.UI_TestControl>();
                typeof(UI.Tests.UI_TestControl).GetField("initialData", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(control, GameServerStandIn.GameData.ConfigInitialData(configs));
                foreach (var f in PData.PData.Descriptor.Fields.InDeclarationOrder())
                    if (f.Accessor.GetValue(pdata) is IMessage section) control.UpdatePdataChanges(f.PropertyName, 0, section.ToByteArray());
                scene.SetActive(true);
                StepUntil(() => UI.Model.UI_Model.Account.Inventory.Chests.FindValue(ChestTypeID)?.FullAmount == 2);
                ChestsShownAtStart = UI.Model.UI_Model.Account.Inventory.Chests.FindValue(ChestTypeID)?.FullAmount ?? -1;
            }

            static string RepoRoot([System.Runtime.CompilerServices.CallerFilePath] string source = null) { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "..")); }

            public void Dispose() { PlayerLoopHost.Reset(); }
        }

        readonly Harness harness;
        public UiTestHarnessTests(Harness harness) { this.harness = harness; }

        static void StepUntil(Func<bool> done)
        {
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < end) { PlayerLoopHost.Step(); Thread.Sleep(10); }
        }

        static UI.Model.Currencies.UI_ModelCurrency Currency(string key) { return UI.Model.UI_Model.Account.Wallet.GetCurrency(key); }

        [Fact]
        public void HarnessReachesOnStaticDataReady()
        {
            Assert.True(UI.Model.UI_Model.IsInited);
            // The inventory's chests are made from the harness's initial data in OnStaticDataReady, then counted from player data.
            Assert.Equal(2, harness.ChestsShownAtStart);
        }

        [Fact] // job 24: the tops screen's ladder request (UI_DivisionsPage), answered from the fake server's recording
        public void FakeServerAnswersLadder()
        {
            Assert.True(UI.Model.UI_Model.Ladders.TryRequestLadderList());
            var request = (App.Game.Requesting.Requests.R_GetWeeklyRating)UI.Model.UI_Model.Ladders.Request;
            StepUntil(() => request.Completed);
            Assert.Equal(App.Game.Requesting.Requests.eRequestResult.Success, request.Result);
            Assert.NotEmpty(request.ResultLadder.Items);
        }

        [Fact]
        public void FakeServerOpensChest()
        {
            var chest = UI.Model.UI_Model.Account.Inventory.Chests.FindValue(harness.ChestTypeID);
            int chests = chest.FullAmount, silver = Currency("__SILVER__").Amount, gold = Currency("__GOLD__").Amount;

            var request = App.Game.Requesting.Requester.Add<App.Game.Requesting.Requests.R_OpenChest>(harness.ChestTypeID);
            StepUntil(() => request.Completed);

            Assert.Equal(App.Game.Requesting.Requests.eRequestResult.Success, request.Result);
            var rewards = ConfigRewards.RewardList.Parser.ParseFrom((byte[])request.ResultArgs[0]).List;
            var chestType = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Chests[harness.ChestTypeID];
            Assert.Equal(1 + chestType.Rolls.Sum(r => (int)r.RollCount), rewards.Count);
            Assert.Equal(chestType.GuaranteedReward, rewards[0]);
            Assert.Equal(chests - 1 + rewards.Sum(r => r.Chests.Where(c => c.ChestTypeID == harness.ChestTypeID).Sum(c => (int)c.Count)), chest.FullAmount);
            // The rewards' flights on the reward screen charge the request's loans off; then the wallet shows the new balance.
            request.LoanList.Dispose();
            Assert.Equal(silver + rewards.Sum(r => r.Silver), Currency("__SILVER__").Amount);
            Assert.Equal(gold + rewards.Sum(r => r.Gold), Currency("__GOLD__").Amount);
        }
    }
}
