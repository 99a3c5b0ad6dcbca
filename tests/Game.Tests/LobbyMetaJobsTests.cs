using System.Reflection;
using System.Text;
using App.Game;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using GameServerStandIn;
using UI.Model;
using Xunit;
using static ConfigInitialData.InitialDataID;

namespace Game.Tests
{
    /// <summary>Jobs 14-23 from the lobby the game reached (one start shared; each test looks only at the commands it caused):
    /// each test calls what the screen's button (or the app hook) calls and checks the command the server stand-in received,
    /// or the model after the answer.</summary>
    [Collection("PlayerLoop")]
    public class LobbyMetaJobsTests : IClassFixture<GameStart>, IDisposable
    {
        readonly GameStart game;
        readonly int before;
        GameServer Server { get { return game.Server.Game; } }

        public LobbyMetaJobsTests(GameStart game)
        {
            this.game = game;
            Assert.True(GameStart.InLobby, GameStart.State);
            before = Server.Received.Length;
        }

        public void Dispose() { Server.Answer = null; }

        static int Crc(ConfigInitialData.InitialDataID id) { return GameConfigurator.Instance.ConfigCRC(id); }

        /// <summary>Steps the game until the request has its answer.</summary>
        static T Done<T>(T request, double seconds = 10) where T : IRequest
        {
            Assert.NotNull(request);
            Assert.True(GameStart.StepUntil(() => request.Result != eRequestResult.None, seconds), request + " got no answer");
            return request;
        }

        GameServer.Command[] Sent(short cmd) { return Server.Received.Skip(before).Where(c => c.Cmd == cmd).ToArray(); }

        GameServer.Command SentOnce(short cmd)
        {
            var all = Sent(cmd);
            Assert.Single(all);
            return all[0];
        }

        static byte[] Rewards(int silver)
        {
            var list = new ConfigRewards.RewardList();
            list.List.Add(new ConfigRewards.Reward { Silver = silver });
            return Google.Protobuf.MessageExtensions.ToByteArray(list);
        }

        [Fact] // job 14: UI_Achievement's collect button: R_GetAchievementReward (8: rank id, crc of the achievements); the answer's rewards become loans
        public void AchievementReward()
        {
            var rank = UI_Model.Achievements.AchievementsList.Select(a => a.GetCurrentRank()).First(r => r != null);
            Server.Answer = c => c.Cmd == 8 ? ((short)0, Rewards(300)) : null;
            var request = Done(Requester.Add<R_GetAchievementReward>(rank.RankId));
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal(new long[] { rank.RankId, Crc(Achievements), 0 }, SentOnce(8).Ints);
            Assert.Contains(request.LoanList.LoanList, l => l.LendAmount == 300);
        }

        [Fact] // job 15: skip a sub-mission of the active mission (R_SkipSubMission, 10: sub-mission id, crc of the missions), collect the daily quests' reward (16)
        public void MissionSkipAndQuestReward()
        {
            var sub = UI_Model.Missions.ActiveMission.SubMissions[0];
            Assert.Contains(sub.SubMissionID, GameStart.Protocol.Account.Data.Mission.Progress.Select(p => p.MissionTypeID)); // the id the player data names
            var skip = Done(Requester.Add<R_SkipSubMission>(sub.SubMissionID));
            Assert.Equal(eRequestResult.Success, skip.Result);
            Assert.Equal(new long[] { sub.SubMissionID, Crc(Missions), 0 }, SentOnce(10).Ints);

            Assert.Contains(UI_Model.Quests.ActualQuests, q => q.QuestTypeId == 1); // the daily quest UI_DailyProgress shows (player data)
            Server.Answer = c => c.Cmd == 16 ? ((short)0, Rewards(50)) : null;
            var collect = Done(Requester.Add<R_CollectQuestReward>());
            Assert.Equal(eRequestResult.Success, collect.Result);
            Assert.Equal(new long[] { 0, 0, 0 }, SentOnce(16).Ints);
            Assert.Contains(collect.LoanList.LoanList, l => l.LendAmount == 50);
        }

        [Fact] // job 16: the tops screen asks the weekly ladder (R_GetWeeklyRating, 14); the answer's players fill the model
        public void LaddersWeeklyRating()
        {
            var ladder = new Ladder.Ladder();
            ladder.Items.Add(new Ladder.LadderItem { DatabaseID = 77, Name = "top-player", Region = "US", MaxScore = 900 });
            Server.Answer = c => c.Cmd == 14 ? ((short)0, Google.Protobuf.MessageExtensions.ToByteArray(ladder)) : null;
            bool changed = false;
            Action onChanged = () => changed = true;
            UI_Model.Ladders.OnTopsChangedEvent += onChanged;
            try
            {
                Assert.True(UI_Model.Ladders.TryRequestLadderList());
                var request = (R_GetWeeklyRating)Done(UI_Model.Ladders.Request);
                Assert.Equal(eRequestResult.Success, request.Result);
                Assert.Equal(new long[] { 0, 0, 0 }, SentOnce(14).Ints);
                Assert.True(GameStart.StepUntil(() => changed, 5), string.Join("\n", game.Errors));
                Assert.Single(request.ResultLadder.Items);
                Assert.Equal("top-player", UI_Model.Players.List.FindValue(77).Name);
            }
            finally { UI_Model.Ladders.OnTopsChangedEvent -= onChanged; }
        }

        [Fact] // job 16: the friends ladder (UI_FriendsPage: UI_ModelPlayers.TryFriendsUpdate -> R_SocialNetworkFriends) needs a linked account:
               // without one nothing is asked, and a request is cancelled before any command (linked: FacebookLinkJobTests)
        public void FriendsLadderNeedsLink()
        {
            Assert.False(UI_Model.Account.Stats.IsSocialLinked);
            Assert.False(UI_Model.Players.TryFriendsUpdate());
            var request = Done(Requester.Add<R_SocialNetworkFriends>());
            Assert.Equal(eRequestResult.Cancel, request.Result);
            Assert.Empty(Sent(12));
        }

        [Fact] // job 16: the weekly rank reward screen on open (UI_RewardWeekRankScreen: R_GetLastWeekReward, 25)
        public void WeekRankReward()
        {
            var request = Done(Requester.Add<R_GetLastWeekReward>());
            Assert.Equal(eRequestResult.Success, request.Result);
            Assert.Equal(new long[] { 0, 0, 0 }, SentOnce(25).Ints);
        }

        [Fact] // job 17: UI_ModalFriendViral's submit: Gizmo activates the code, then R_ActivateInviteCode (39) and R_CheckInvites (40) with the session token and version
        public void InviteCodeActivate()
        {
            Assert.Equal("FN1000", (string)UI_Model.Viral.InviteCode); // the player's own code (player data), shown by UI_ViralScreen
            Assert.True(UI_Model.Viral.MaxFriendsLimit > 0); // the viral levels from the invites config
            var request = Done(Requester.Add<R_ActivateInviteCode>("ABC123"), 30);
            Assert.Equal(eRequestResult.Success, request.Result);
            var c = SentOnce(39);
            Assert.Empty(c.Ints);
            Assert.Equal(new[] { request.SessionToken, AppConfigurator.VersionClient }, c.Strs);
            Assert.False(string.IsNullOrEmpty(request.SessionToken));
            Assert.Equal(c.Strs, SentOnce(40).Strs);
        }

        [Fact] // job 19: music and sound toggles (UI_SettingsMusic/SFX.OnBtnClick) flip AudioControllerHandler's settings and their prefs
        public void SettingsMusicAndSound()
        {
            bool music = AudioToolkitHelpers.AudioControllerHandler.Settings_Music, sfx = AudioToolkitHelpers.AudioControllerHandler.Settings_SFX;
            AudioToolkitHelpers.AudioControllerHandler.Settings_Music = !music;
            AudioToolkitHelpers.AudioControllerHandler.Settings_SFX = !sfx;
            Assert.Equal(music ? 0 : 1, UnityEngine.PlayerPrefs.GetInt("Settings_Music"));
            Assert.Equal(sfx ? 0 : 1, UnityEngine.PlayerPrefs.GetInt("Settings_SFX"));
            AudioToolkitHelpers.AudioControllerHandler.Settings_Music = music;
            AudioToolkitHelpers.AudioControllerHandler.Settings_SFX = sfx;
            Assert.Equal(music, AudioToolkitHelpers.AudioControllerHandler.Settings_Music);
        }

        [Fact] // job 19: the language list (UI_SettingsLanguage) has the tables present; switching to one without a table changes nothing
        public void SettingsLanguage()
        {
            Assert.Contains("EN", Language.GetLanguages());
            Assert.True(Language.SwitchLanguage("EN"));
            Assert.Equal(LanguageCode.EN, Language.CurrentLanguage());
            Assert.False(Language.SwitchLanguage("XX"));
        }

        [Fact] // job 19: name change (R_PlayerNameChange, 1: the name's UTF-8 bytes) and region (R_RegionUpdate, 22: the region's name)
        public void SettingsNameAndRegion()
        {
            var name = Done(Requester.Add<R_PlayerNameChange>("Новый fish"));
            Assert.Equal(eRequestResult.Success, name.Result);
            Assert.Equal("Новый fish", Encoding.UTF8.GetString(SentOnce(1).Blob));

            var region = Done(Requester.Add<R_RegionUpdate>(App.Region.DE));
            Assert.Equal(eRequestResult.Success, region.Result);
            Assert.Equal("DE", Encoding.UTF8.GetString(SentOnce(22).Blob));
        }

        [Fact] // job 20: a lobby tutorial step completes (UI_ModelTutorialStep.Complete: R_TutorialCompleteStep, 32: step id)
        public void TutorialStep()
        {
            var step = UI_Model.Tutorial.TutorialSteps.Values.First(s => !s.IsCompleted);
            step.Complete();
            Assert.True(GameStart.StepUntil(() => Sent(32).Length > 0, 10));
            Assert.Equal((long)step.StaticData.TutorialTypeID, SentOnce(32).Ints[0]);
        }

        [Fact] // job 21: rate the app: AppConfigurator.IsRateMe follows the game config's RateMeConfig; the rate dialog's answer
                // (AppConfigurator.OnRateMe, the Action UI_ModalRatePlease calls with the stars) sends R_MarketRated (38: stars, 0) and opens the store
        public void RateTheApp()
        {
            var config = GameConfigurator.Instance.GlobalConfigGame.RateMeConfig;
            Assert.False(config.IsActive); // the stand-in's config: no rate dialog
            Assert.False(AppConfigurator.IsRateMe);
            uint battles = config.BattlesCount;
            var urls = new List<string>();
            UnityEngine.Application.LogCallback onLog = (text, stack, type) => { if (text.StartsWith("Application.OpenURL: ")) urls.Add(text.Substring(21)); };
            UnityEngine.Application.logMessageReceived += onLog;
            try
            {
                config.IsActive = true;
                config.BattlesCount = 0;
                Assert.True(AppConfigurator.IsRateMe);
                typeof(AppConfigurator).GetMethod("OnRateMe", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(AppConfigurator.Instance, new object[] { 5 });
                Assert.True(GameStart.StepUntil(() => Sent(38).Length > 0, 10));
                Assert.Equal(new long[] { 5, 0 }, SentOnce(38).Ints);
                Assert.Equal(new[] { AppConfigurator.Instance.AppStoreURL }, urls);
            }
            finally
            {
                UnityEngine.Application.logMessageReceived -= onLog;
                config.IsActive = false;
                config.BattlesCount = battles;
            }
        }

        [Fact] // job 22: Unity's pause (AppEntry -> AppConfigurator.OnPause(true)) schedules the local notifications (App.Notifications -> UTNotifications); back from the pause the game is still in the lobby
        public void PauseSchedulesNotifications()
        {
            Assert.True(App.Notifications.IsInitialized);
            UnityEngine.PlayerLoopHost.SendApplicationPause(true);
            UnityEngine.PlayerLoopHost.SendApplicationPause(false);
            Assert.False(GameStart.StepUntil(() => !GameStart.InLobby, 2), GameStart.State);
            var scheduled = (System.Collections.IDictionary)typeof(UTNotifications.Manager).GetField("scheduled", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(UTNotifications.Manager.Instance);
            Assert.Equal(new[] { 1, 2, 4 }, scheduled.Keys.Cast<int>().OrderBy(k => k)); // free chest, daily quest, weekly league (no quest reward ready)
        }

        [Fact] // job 22: a Firebase push token goes to Gizmo, then to the game server (R_SetPushTokenFCM, 37: the token)
        public void PushToken()
        {
            Firebase.Messaging.FirebaseMessaging.TestReceiveToken("fcm-token-1");
            Assert.True(GameStart.StepUntil(() => Sent(37).Length > 0, 10));
            Assert.Equal("fcm-token-1", Encoding.UTF8.GetString(SentOnce(37).Blob));
        }

        [Fact] // job 23: analytics (App.Analitics on Firebase: the device info event) and attribution (AppsFlyer's conversion data
                // uploaded: R_MarketingConversionData -> R_MarketingConversionDataUpload, 35: the JSON)
        public void AnalyticsAndAttribution()
        {
            var events = new List<string>();
            UnityEngine.Application.LogCallback onLog = (text, stack, type) => { if (text.StartsWith("[Firebase stand-in] event ")) events.Add(text); };
            UnityEngine.Application.logMessageReceived += onLog;
            Com.Appsflyer.AppsFlyerLib.TestSetConversionData("{\"af_status\":\"Organic\"}");
            try
            {
                Assert.True(App.Analitics.IsInitialized);
                App.Analitics.SystemInfo();
                Assert.Contains(events, e => e.Contains(" system_info ") && e.Contains("processor_count="));

                var request = Done(Requester.Add<R_MarketingConversionData>());
                Assert.Equal(eRequestResult.Success, request.Result);
                Assert.Equal("{\"af_status\":\"Organic\"}", Encoding.UTF8.GetString(SentOnce(35).Blob));
            }
            finally
            {
                UnityEngine.Application.logMessageReceived -= onLog;
                Com.Appsflyer.AppsFlyerLib.TestSetConversionData(null);
            }
        }
    }

    /// <summary>Job 18 (Facebook link and unlink) and the friends ladder of job 16, on a start of their own: a failed link and
    /// an unlink end in a re-login.</summary>
    [Collection("PlayerLoop")]
    public class FacebookLinkJobTests : IClassFixture<GameStart>, IDisposable
    {
        readonly GameStart game;
        readonly int before;
        GameServer Server { get { return game.Server.Game; } }

        public FacebookLinkJobTests(GameStart game)
        {
            this.game = game;
            Assert.True(GameStart.StepUntil(() => GameStart.InLobby, 60), GameStart.State);
            before = Server.Received.Length;
        }

        public void Dispose() { Server.Answer = null; Facebook.Unity.FB.TestSetUser(null, null); }

        GameServer.Command[] Sent(short cmd) { return Server.Received.Skip(before).Where(c => c.Cmd == cmd).ToArray(); }

        static T Done<T>(T request, double seconds) where T : IRequest
        {
            Assert.True(GameStart.StepUntil(() => request.Result != eRequestResult.None, seconds), request + " got no answer");
            return request;
        }

        /// <summary>After a re-login began: steps until the game is back in the lobby.</summary>
        static void BackInLobby()
        {
            Assert.True(GameStart.StepUntil(() => GameStart.Current is App.AppStateReLogin, 10), "no re-login: " + GameStart.State);
            Assert.True(GameStart.StepUntil(() => GameStart.InLobby, 60), GameStart.State);
        }

        [Fact] // jobs 18, 19: the settings' Facebook row leaves with its screen; its OnDestroy still reaches the button it unhooks
        public void SettingsFacebookRowLeavesWithItsScreen()
        {
            var screen = new UnityEngine.GameObject("Settings");
            var row = new UnityEngine.GameObject("Facebook");
            row.transform.SetParent(screen.transform);
            var child = new UnityEngine.GameObject("Button");
            child.transform.SetParent(row.transform);
            var uiButton = child.AddComponent<UIButton>();
            row.SetActive(false); // its fields are set as a scene sets them, before Awake
            var item = row.AddComponent<Fish2.UI.Lobby.Settings.Concrete.UI_SettingsFacebook>();
            var fields = typeof(Fish2.UI.Lobby.Settings.Concrete.UI_SettingsFacebook);
            fields.GetField("button", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(item, child.AddComponent<Fish2.UI.Lobby.Common.UI_RequestButton>());
            fields.GetField("buttonLabel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(item, child.AddComponent<UILabel>());
            row.SetActive(true);
            GameStart.StepUntil(() => false, 0.2);
            UnityEngine.Object.Destroy(screen);
            GameStart.StepUntil(() => false, 0.2);
            Assert.True(item == null);
            Assert.Empty(uiButton.onClick); // unhooked
            Assert.Empty(game.Errors);
        }

        [Fact] // nobody signs in to Facebook (the stand-in's default): the link fails, is undone (re-login), and no link command is sent
        public void LinkWithoutSignInFails()
        {
            Assert.False(UI_Model.Account.Stats.IsSocialLinked); // UI_SettingsFacebook's button links
            var request = Done(Requester.Add<R_FacebookLink>(), 20);
            Assert.Equal(eRequestResult.Failure, request.Result);
            Assert.Empty(Sent(11));
            BackInLobby();
            Assert.NotEmpty(Sent(40)); // back from a re-login the game checks the invites (R_CheckInvites)
            Assert.Empty(game.Errors);
        }

        [Fact] // a signed-in user (the test's own FB.TestSetUser): link (R_SocialNetworkLink, 11: link type 0; social id, user id, avatar url, then Gizmo);
               // linked, the friends ladder (R_SocialNetworkFriendsLadder, 12: network, user id, friend ids); unlink (R_SocialNetworkUnLink, 27: network; then Gizmo, re-login)
        public void LinkFriendsLadderUnlink()
        {
            Facebook.Unity.FB.TestSetUser("fb-100", "fb-token-100", "Fish Friend", new Dictionary<string, string> { { "fb-200", "Other Fish" } });
            // the server's answer to the link: the account's data now says linked (sent as the full player data)
            var linked = GameStart.Protocol.Account.Data.Clone();
            linked.Stats.IsLinkedToSocialNetwork = true;
            Server.Answer = c => { if (c.Cmd == 11) Server.SendPlayerData(Google.Protobuf.MessageExtensions.ToByteArray(linked)); return null; };
            var link = Done(Requester.Add<R_FacebookLink>(), 30);
            Assert.Equal(eRequestResult.Success, link.Result);
            var c11 = Assert.Single(Sent(11));
            Assert.Equal(new long[] { 0 }, c11.Ints);
            Assert.Equal(new[] { "facebook", "fb-100" }, c11.Strs.Take(2));
            Assert.True(GameStart.StepUntil(() => UI_Model.Account.Stats.IsSocialLinked, 5));

            var ladder = new Ladder.Ladder();
            ladder.Items.Add(new Ladder.LadderItem { DatabaseID = 2000, FbID = "fb-200", Name = "Other Fish", Region = "US", MaxScore = 50 });
            Server.Answer = c => c.Cmd == 12 ? ((short)0, Google.Protobuf.MessageExtensions.ToByteArray(ladder)) : null;
            Assert.True(UI_Model.Players.TryFriendsUpdate());
            Assert.True(GameStart.StepUntil(() => UI_Model.Players.HasReadyFriends, 10), string.Join("\n", game.Errors));
            var c12 = Assert.Single(Sent(12));
            Assert.Equal(new[] { "facebook", "fb-100", "fb-200" }, c12.Strs);

            Server.Answer = null;
            var unlink = Done(Requester.Add<R_FacebookUnLink>(), 30);
            Assert.Equal(eRequestResult.Success, unlink.Result);
            Assert.Equal(new[] { "facebook" }, Assert.Single(Sent(27)).Strs);
            BackInLobby();
            Assert.False(UI_Model.Account.Stats.IsSocialLinked);
            Assert.Empty(game.Errors);
        }
    }
}
