using App.Game.Arena;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using Google.Protobuf;
using UI.Model;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    /// <summary>Jobs 4-6: from the lobby, Play enters the arena against the server stand-in; the player steers, pings,
    /// uses the ability, dies or leaves, and the lobby comes back with the battle results asked for.</summary>
    [Collection("PlayerLoop")]
    public class ArenaTests : IClassFixture<GameStart>
    {
        readonly GameStart game;
        // Errors and warnings the game logs (Unity log and the network library's log, which gets callback exceptions), from this test on.
        static readonly List<string> errors = new List<string>(), warnings = new List<string>();
        static bool listening;

        public ArenaTests(GameStart game)
        {
            this.game = game;
            lock (errors)
            {
                errors.Clear();
                warnings.Clear();
                if (listening) return;
                listening = true;
            }
            Application.logMessageReceived += (text, trace, type) =>
            {
                if (type == LogType.Warning) lock (errors) warnings.Add(text);
                else if (type != LogType.Log) lock (errors) errors.Add(text + "\n" + trace);
            };
            BW.Log.addLogger((level, text) => { if (level >= BW.Log.LogLevel.Error) lock (errors) errors.Add(text); });
        }

        static ArenaController Arena { get { return (ArenaController)AppConfigurator.Instance.Game.ArenaController; } }
        static AppModel.Avatar Avatar { get { return GameStart.Protocol.Avatar.ServerAvatar; } }

        static string Log { get { lock (errors) return string.Join("\n", errors); } }

        bool Took(string call)
        {
            var calls = game.Server.Game.Calls;
            lock (calls) return calls.Exists(c => c.StartsWith(call));
        }

        /// <summary>Play as UI_MainScreen.InvokeButtonPlay does it, until AppStateArena finished loading.</summary>
        void Enter()
        {
            Assert.True(GameStart.StepUntil(() => GameStart.InLobby, 30), GameStart.State);
            ClearCalls();
            App.AppStateEx.ToActive(AppStateSwitcher.ArenaState);
            Assert.True(GameStart.StepUntil(() => Arena.IsReady != null, 30), "arena not ready: " + GameStart.State + "\n" + Log);
            Assert.True(Arena.IsReady == true, Log);
            Assert.True(GameStart.StepUntil(() => GameStart.Current is App.AppStateArena && GameStart.Current.IsDone == true, 30), GameStart.State + "\n" + Log);
            Assert.True(Took("cmd 0")); // R_ArenaEnter (ENQUEUE_BATTLE_ID)
            // The arena model holds the avatar's blob from the server, with the ARENAS and BLOBS configs.
            Assert.Equal(App.Net.GameProtocol.StateType.ArenaIn, GameStart.Protocol.State);
            Assert.Equal(UI_Model.Blobs.SelectedBlob.BlobTypeID, (uint)Avatar.blobTypeID);
            var main = Arena.Model.PlayerAvatarMainBlob;
            Assert.NotNull(main);
            Assert.Equal(GameStart.Protocol.Avatar.ID, main.AvatarID);
            var configs = App.Game.GameConfigurator.Instance;
            Assert.Same(configs.Arenas[Avatar.arenaTypeID], Arena.Model.Config);
            var blobType = configs.Blobs[Avatar.blobTypeID];
            Assert.Same(configs.ExtrasByName(blobType.ActiveAbility), Arena.Model.ActiveAbility.Config);
            Assert.Same(Arena.Model.ActiveAbility, Arena.Input.ActiveAbility);
            Assert.NotNull(Arena.View.UI);
            Assert.True(Arena.IsActive);
        }

        static bool Warned(string text) { lock (errors) return warnings.Exists(w => w.Contains(text)); }

        string Calls() { lock (game.Server.Game.Calls) return string.Join(",", game.Server.Game.Calls.Where(c => !c.StartsWith("input")).Distinct()); }

        void ClearCalls() { lock (game.Server.Game.Calls) game.Server.Game.Calls.Clear(); }

        /// <summary>The lobby again, back from the arena.</summary>
        void BackInLobby()
        {
            Assert.True(GameStart.StepUntil(() => GameStart.InLobby, 30), "not back in the lobby: " + GameStart.State + "\n" + Log);
            Assert.False(Arena.IsActive);
        }

        [Fact]
        public void PlayAndLeave()
        {
            float limit = 0;
            Action<float, float> session = (left, all) => limit = all;
            UI_Model.Battle.BattleSession.OnInitEvent += session;
            Enter();
            // UI_ModelBattle.Init asks for the time limit (R_ArenaGetTimeLimit, 41); the battle session takes the server's.
            Assert.True(GameStart.StepUntil(() => limit == new GameServerStandIn.ServerOptions().ArenaTimeLimit, 5), "time limit " + limit);
            UI_Model.Battle.BattleSession.OnInitEvent -= session;
            Assert.True(Took("cmd 41"));

            // Steering: a drag on the input area moves the joystick; the direction goes to the server as Avatar.input.
            var trigger = Arena.View.UI.InputArea.GetComponent<EventTrigger>();
            Assert.NotNull(trigger); // InputControllerAbstract.Init put it there
            trigger.Execute(EventTriggerType.BeginDrag, new PointerEventData(null) { pointerId = 1, pointerCurrentRaycast = new RaycastResult { worldPosition = Vector3.zero } });
            trigger.Execute(EventTriggerType.Drag, new PointerEventData(null) { pointerId = 1, pointerCurrentRaycast = new RaycastResult { worldPosition = new Vector3(1000, 0, 0) } });
            Assert.True(GameStart.StepUntil(() => Took("input 1 0"), 5), "no input: " + Calls());

            // A ping while playing gets its pong.
            Assert.True(GameStart.StepUntil(() => Took("ping"), 5));
            Assert.True(GameStart.StepUntil(() => App.Net.Pinger.Value > 0 && !App.Net.Pinger.IsConnectionBad, 5), "pong: " + App.Net.Pinger.Value);

            // The active ability's button: R_ArenaActivateAbility reaches the server as the cell's activateAbility (4).
            Assert.NotNull(Arena.Model.ActiveAbility);
            var button = Arena.View.UI.ActiveAbilityButton.InputArea.GetComponent<EventTrigger>();
            button.Execute(EventTriggerType.PointerDown, new PointerEventData(null) { pointerId = 2 });
            button.Execute(EventTriggerType.PointerUp, new PointerEventData(null) { pointerId = 2 });
            Assert.True(GameStart.StepUntil(() => Took("cell 4"), 5), "no ability: " + Arena.Model.ActiveAbility.GetType().Name);

            // Leave: R_ArenaLeave, the server gives the client back to its Account, the lobby loads and asks for the results.
            var avatar = Arena.Model.PlayerAvatar;
            var leave = Requester.Add<R_ArenaLeave>();
            Assert.True(GameStart.StepUntil(() => leave.IsCompletedSuccess, 10), "leave " + leave.Result);
            Assert.True(Took("leaveArena"));
            BackInLobby();
            // The client's leave takes the player's avatar out of the arena (AvatarModel.ClientArenaLeave runs the base leave).
            Assert.True(avatar.State.ArenaOut, avatar.State.ToString());
            // The lobby opens on the battle results screen, which asks for them (R_GetBattleResults, command 26) when it opens.
            Assert.True(Fish2.UI.Common.Elements.Tags.UI_TagTree.IsDefaultOpenTag(Fish2.UI.Common.Elements.Tags.UI_Tag.ScreenBattleResults));
            var results = Requester.Add<R_GetBattleResults>();
            Assert.True(GameStart.StepUntil(() => results.Completed, 10), "battle results " + results.Result + " " + Calls() + "\n" + Log);
            Assert.True(Took("cmd 26"));
            Assert.True(results.IsCompletedSuccess, Log);
            Assert.Same(results.Results, UI_Model.BattleResults.RawData);
            Assert.Equal((uint)UI_Model.Blobs.SelectedBlob.BlobTypeID, UI_Model.BattleResults.RawData.BlobTypeID);
            Assert.True(UI_Model.BattleResults.RawData.InBattleTime > 0);
            Assert.True(string.IsNullOrEmpty(Log), Log);
        }
    
        /// <summary>Job 5: killed, the server asks to continue (AvatarModel.askForContinue); the player continues for gold,
        /// a low-silver respawn continues by itself, and at the next death the player leaves.</summary>
        [Fact]
        public void DeathContinueOrLeave()
        {
            Enter();
            var killed = new AccountCommands.AskForContinueMessage
            {
                BattleEndTypeID = AccountCommands.BattleEndTypes.TypePlayerKilled, KillerName = "killer",
                KillerBlobTypeID = (uint)Avatar.blobTypeID, ContinuePlayGold = 5
            };

            // The exit screen (UI_Tag.BattleExitArena) is asked for with the message; a scene would hold it.
            game.Server.Game.AskForContinue(killed.ToByteArray());
            Assert.True(GameStart.StepUntil(() => Warned("BattleExitArena"), 5), "askForContinue not taken\n" + Log);
            // Its gold button: R_ArenaContinue(RtUseGold) goes to the cell's continuePlaying (3), continuePlayingRes completes it.
            var gold = Requester.Add<R_ArenaContinue>(AccountCommands.ResurectionType.RtUseGold);
            Assert.True(GameStart.StepUntil(() => gold.Completed, 10), "continue " + gold.Result);
            Assert.True(gold.IsCompletedSuccess);
            Assert.True(Took("cell 3"));
            Assert.True(GameStart.Protocol.Avatar.IsPlayer);

            // Short of silver: the client continues at once with RtUseLowSilver and shows a status text.
            ClearCalls();
            killed.LowSilverRespawn = true;
            game.Server.Game.AskForContinue(killed.ToByteArray());
            Assert.True(GameStart.StepUntil(() => Took("cell 3"), 10), "no low-silver continue\n" + Log);
            Assert.Equal(App.Net.GameProtocol.StateType.ArenaIn, GameStart.Protocol.State);

            // Killed again: the exit screen's leave button (R_ArenaLeave) goes back to the lobby.
            ClearCalls();
            killed.LowSilverRespawn = false;
            game.Server.Game.AskForContinue(killed.ToByteArray());
            var leave = Requester.Add<R_ArenaLeave>();
            Assert.True(GameStart.StepUntil(() => leave.Completed, 10), "leave " + leave.Result);
            Assert.True(leave.IsCompletedSuccess);
            Assert.True(Took("leaveArena"));
            BackInLobby();
            Assert.True(string.IsNullOrEmpty(Log), Log);
        }

        /// <summary>Job 4: the server starts the active ability (its ActiveExtra: start now, 1 s run, 1 s cooldown); the button
        /// greys out and its fill empties through the run and again through the cooldown, at 0 when the cooldown ends.</summary>
        [Fact]
        public void AbilityButtonFillEmpties()
        {
            Enter();
            var ability = (App.Game.Arena.Model.AbilityActiveModel)Arena.Model.ActiveAbility;
            var button = Arena.View.UI.ActiveAbilityButton;
            var fill = (UISprite)typeof(App.Game.Arena.View.AbilityButtonView).GetField("progress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(button);
            Assert.True(ability.IsActive && fill != null);
            bool cooling = false, ran = false, finished = false;
            ability.onCooldownStart += t => cooling = true;
            ability.onCooldownFinish += () => finished = true;
            ability.onDurationStart += t => ran = true;
            ability.Start(new AppModel.ActiveExtra { extraID = (ushort)ability.ID, startTime = GameStart.Protocol.ServerTime, duration = 1, cooldown = 1 });
            Assert.False(button.IsInteractable);
            float low = 2f; bool phase = false; // lowest fill of the phase: server-time corrections may lift it a little
            Assert.True(GameStart.StepUntil(() =>
            {
                if (!ran) return false;
                if (cooling != phase) { phase = cooling; low = 2f; } // the cooldown fills anew
                Assert.True(fill.fillAmount <= low + 0.05f, (cooling ? "cooldown" : "run") + " fill rose to " + fill.fillAmount);
                low = Math.Min(low, fill.fillAmount);
                return finished;
            }, 5), "cooldown not finished");
            Assert.True(cooling);
            Assert.Equal(0f, fill.fillAmount);
            Requester.Add<R_ArenaLeave>();
            BackInLobby();
        }

        /// <summary>Job 6, refused: R_GetBattleResults (which logs a not-success) answered "configs out of date" fails and is
        /// logged, and the game still goes on to fetch the configs again (R_GetConfigs, 15).</summary>
        [Fact]
        public void RefusedBattleResultsStillRefetchConfigs()
        {
            Assert.True(GameStart.StepUntil(() => GameStart.InLobby, 30), GameStart.State);
            ClearCalls();
            game.Server.Game.Answer = c => c.Cmd == 26 ? ((short)AccountCommands.ERRORS.ResNeedUpdateConfigs, Array.Empty<byte>()) : null;
            try
            {
                var results = Requester.Add<R_GetBattleResults>();
                Assert.True(GameStart.StepUntil(() => results.Completed, 10), "battle results " + results.Result);
                Assert.Equal(eRequestResult.Failure, results.Result);
                Assert.Contains("NotSuccess", Log);
                Assert.True(GameStart.StepUntil(() => Took("cmd 15") && App.Game.GameConfigurator.Instance.Updater.CompletedSuccess, 10), Calls());
            }
            finally { game.Server.Game.Answer = null; }
        }

        /// <summary>Job 6: after a battle the lobby opens the battle results; UI_ModelBattleResults takes them.</summary>
        [Fact]
        public void BattleResultsAfterBattle()
        {
            Enter();
            var time = DateTime.UtcNow;
            Assert.True(GameStart.StepUntil(() => DateTime.UtcNow - time > TimeSpan.FromSeconds(1.5), 5));
            var leave = Requester.Add<R_ArenaLeave>();
            BackInLobby();
            Assert.True(leave.IsCompletedSuccess);
            Assert.True(Fish2.UI.Common.Elements.Tags.UI_TagTree.IsDefaultOpenTag(Fish2.UI.Common.Elements.Tags.UI_Tag.ScreenBattleResults));

            // What UI_BattleResultsScreen does when it opens: R_GetBattleResults, whose answer lands in UI_ModelBattleResults.
            int silverEvents = 0;
            UI_Model.BattleResults.OnSilverRewardChangedEvent += _ => silverEvents++;
            var results = Requester.Add<R_GetBattleResults>();
            Assert.True(GameStart.StepUntil(() => results.Completed, 10), "battle results " + results.Result);
            Assert.True(results.IsCompletedSuccess);
            var data = UI_Model.BattleResults.RawData;
            Assert.Same(results.Results, data);
            Assert.Equal((uint)UI_Model.Blobs.SelectedBlob.BlobTypeID, data.BlobTypeID);
            Assert.InRange(data.InBattleTime, 1.5f, 60f);
            Assert.NotNull(UI_Model.BattleResults.BattleRewards);
            Assert.Equal(data.Reward.Silver, UI_Model.BattleResults.SilverReward);
            Assert.NotNull(UI.Model.UI_Model.Blobs.Blobs.FindValue(data.BlobTypeID)); // the fish the screen shows
            UI_Model.BattleResults.PushSilverReward(25); // the screen's silver top-up shows on the total
            Assert.Equal(data.Reward.Silver + 25, UI_Model.BattleResults.SilverReward);
            Assert.True(silverEvents > 0);
            Assert.True(string.IsNullOrEmpty(Log), Log);
        }
    }
}
