using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Tests that step the one player loop (and the game's statics) run one at a time.</summary>
    [CollectionDefinition("PlayerLoop", DisableParallelization = true)]
    public class PlayerLoopCollection { }

    /// <summary>The game started as the example host starts it: the server stand-in on the ports the game's settings name,
    /// the Unity stand-in on 002_App/Resources and a fresh data folder, the scene-0 object with App.AppEntry, then the
    /// player loop stepped until the game is in the lobby (<see cref="InLobby"/>).</summary>
    public sealed class GameStart : IDisposable
    {
        public readonly GameServerStandIn.GameServerStandIn Server;

        /// <summary>Errors and exceptions the game logged since the start.</summary>
        public readonly List<string> Errors = new List<string>();
        readonly Application.LogCallback onLog;
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-start-" + Guid.NewGuid());

        public GameStart()
        {
            string root = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "002_App"))) root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string resources = Path.Combine(root, "002_App", "Resources");
            // HTTP on the port of the game's gizmoUrl; game ports and ping port are the ServerOptions defaults, the ones
            // AppConfigurator's servers and NetServerEntry name.
            var net = JsonDocument.Parse(File.ReadAllText(Path.Combine(resources, "AppConfigurator.asset.json"))).RootElement.GetProperty("fields").GetProperty("netConfig");
            var options = new GameServerStandIn.ServerOptions { HttpPort = new Uri(net.GetProperty("gizmoUrl").GetString()).Port };
            // The ports are fixed: wait while another run (another test process, the example) holds them.
            var ports = options.GamePorts.Append(options.PingPort).Append(options.HttpPort);
            for (var end = DateTime.UtcNow.AddSeconds(120); !ports.All(Free) && DateTime.UtcNow < end;) Thread.Sleep(500);
            Server = GameServerStandIn.GameServerStandIn.Start(options);
            onLog = (text, stack, type) => { if (type == LogType.Error || type == LogType.Exception) lock (Errors) Errors.Add(text); };
            Application.logMessageReceivedThreaded += onLog;
            try
            {
                PlayerLoopHost.Reset();
                if (UI.Model.UI_Model.IsInited || BelteDex.Gizmo.IsConfigured) ClearStatics();
                PlayerLoopHost.Configure(resources, dataDir);
                new GameObject("AppEntry").AddComponent<App.AppEntry>();
                if (!StepUntil(() => InLobby, 60)) throw new TimeoutException("The game did not reach the lobby: " + State + "\n" + string.Join("\n", Errors));
            }
            catch { Dispose(); throw; }
        }

        /// <summary>The game starts once per process (as on a device); a start after another start or the UI test harness in
        /// this process first clears the statics a start fills once: UI_Model's sections, made anew as its field initialisers
        /// make them (the section lists pointing at the new ones, the events empty, the flags down), and Gizmo by its own
        /// Dispose ("so a new Configurate and Build cycle starts fresh").</summary>
        internal static void ClearStatics()
        {
            var fields = typeof(UI.Model.UI_Model).GetFields(BindingFlags.Static | BindingFlags.NonPublic);
            foreach (var f in fields)
                if (typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(null, null);
                else if (f.FieldType.IsClass && !f.FieldType.IsArray && f.GetValue(null) != null) f.SetValue(null, Activator.CreateInstance(f.FieldType, true));
            foreach (var f in fields)
                if (f.GetValue(null) is object[] sections)
                    for (int i = 0; i < sections.Length; i++) sections[i] = fields.First(s => s.FieldType == sections[i].GetType()).GetValue(null);
            foreach (var flag in new[] { "IsInited", "IsPdataInited", "IsUpdating", "IsReset" })
                typeof(UI.Model.UI_Model).GetProperty(flag).SetValue(null, false);
            typeof(BelteDex.Gizmo).GetMethod("Dispose", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        public static App.Net.GameProtocol Protocol { get { return AppConfigurator.Instance.Protocol.Game; } }

        /// <summary>The state AppStateSwitcher runs now.</summary>
        public static App.IAppState Current
        {
            get { return (App.IAppState)typeof(AppStateSwitcher).GetField("current", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppStateSwitcher.Instance); }
        }

        /// <summary>In the lobby as the game defines it: the server put the Account in LobbyIn, GameConfigurator's update
        /// completed, UI_Model has the static data and the player data, and AppStateLobby finished loading.</summary>
        public static bool InLobby
        {
            get
            {
                var updater = App.Game.GameConfigurator.Instance.Updater;
                return Protocol != null && Protocol.Account.IsPlayer && Protocol.State == App.Net.GameProtocol.StateType.LobbyIn
                    && updater != null && updater.CompletedSuccess && UI.Model.UI_Model.IsInited && UI.Model.UI_Model.IsPdataInited
                    && Current is App.AppStateLobby && Current.IsDone == true;
            }
        }

        public static string State
        {
            get
            {
                var updater = App.Game.GameConfigurator.Instance.Updater;
                return "protocol " + Protocol?.State + ", account player " + Protocol?.Account.IsPlayer + ", configs " + updater?.Completed
                    + ", UI_Model " + UI.Model.UI_Model.IsInited + "/" + UI.Model.UI_Model.IsPdataInited + ", state " + Current?.GetType().Name + " done " + Current?.IsDone;
            }
        }

        static bool Free(int port)
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, port);
            try { probe.Start(); return true; }
            catch (System.Net.Sockets.SocketException) { return false; }
            finally { probe.Stop(); }
        }

        /// <summary>Steps frames (paced about 30 a second) until done() or the timeout; returns done().</summary>
        public static bool StepUntil(Func<bool> done, double seconds = 10)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done() && DateTime.UtcNow < end && !PlayerLoopHost.QuitRequested) { PlayerLoopHost.Step(); Thread.Sleep(30); }
            return done();
        }

        /// <summary>Quits as Unity does (OnApplicationQuit: the game closes its connection), then clears the player loop
        /// and stops the server.</summary>
        public void Dispose()
        {
            try { Application.Quit(); PlayerLoopHost.Run(); PlayerLoopHost.Reset(); }
            finally
            {
                Application.logMessageReceivedThreaded -= onLog;
                Server.Stop();
                try { Directory.Delete(dataDir, true); } catch (IOException) { }
            }
        }
    }
}
