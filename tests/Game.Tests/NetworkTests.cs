using BW;
using Xunit;

namespace Game.Tests
{
    /// <summary>Log-on through the game's own NativeInterfaceMono and ConnectionWithModel to the server stand-in.</summary>
    public class NetworkTests
    {
        class Handler : IServerConnectionHandler
        {
            public bool loggedOn;
            public void onLoggedOn() { loggedOn = true; }
            public void onLoggedOff() { }
            public void onLogOnFailure(int status, string message) { }
        }

        static (ConnectionWithModel, Handler, GameServerStandIn.GameServerStandIn) LogOn(string digest)
        {
            var server = GameServerStandIn.GameServerStandIn.Start(new GameServerStandIn.ServerOptions { GamePorts = new[] { 0 }, PingPort = -1, HttpPort = -1 });
            var factory = (IEntityFactory)Activator.CreateInstance(typeof(AppModel.Account).Assembly.GetType("AppModel.EntityFactory"));
            var defs = AppModel.DefsDigest.get();
            var handler = new Handler();
            var conn = new ConnectionWithModel(factory, new EntityDefConstants(digest, defs.maxExposedClientMethodCount, defs.maxExposedBaseMethodCount, defs.maxExposedCellMethodCount), new ServerConnectionParams(), "key", handler);
            Assert.True(conn.logOnTo("127.0.0.1:" + server.GamePort, "user", "pass", "{}", ConnectionTransport.TCP));
            return (conn, handler, server);
        }

        static void Pump(ConnectionWithModel conn, Func<bool> until)
        {
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!until() && DateTime.UtcNow < end) { conn.update(0.02f); Thread.Sleep(20); }
        }

        [Fact]
        public void LogOnGivesLoginThenAccountPlayer()
        {
            var (conn, handler, server) = LogOn(AppModel.DefsDigest.get().digest);
            try
            {
                Pump(conn, () => conn.player is AppModel.Login);
                Assert.True(handler.loggedOn);
                var login = (AppModel.Login)conn.player;
                Assert.True(uint.TryParse(login.accountDBID_s, out _));
                Pump(conn, () => conn.player is AppModel.Account);
                Assert.IsType<AppModel.Account>(conn.player);
                Assert.False(login.isPlayer);
            }
            finally { conn.logOff(); conn.destroy(); server.Stop(); }
        }
    }
}
