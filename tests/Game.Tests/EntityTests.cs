using System.Runtime.InteropServices;
using AppModel;
using MILELOR;
using MILELOR.Types;
using Xunit;
using Blob = MILELOR.Types.Blob;

namespace Game.Tests
{
    /// <summary>Issue 4: the generated entity classes driven through ServerMessageHandlerMono's entry points, with the game's
    /// BaseEntityExtensionCreator in slot 0 and a recording AccountModel in slot 1; the native side is a capturing stand-in.</summary>
    public class EntityTests
    {
        /// <summary>Stand-in for the native connection library: one connection, captures pushed entity messages.</summary>
        class FakeNative : INative
        {
            public ServerConnectionMono conn;
            public readonly List<(int msg, int entity, bool isBase, ReliableType rel, bool imm, byte[] bytes)> pushed = new();
            public void setConnection(ServerConnectionMono c) { conn = c; }
            public long createConnection(string k, EntityDefConstants c, ServerConnectionParams p) { return 1; }
            public long getServerMessageHandlerHandle(long h) { return h; }
            public long getServerConnectionHandlerHandle(long h) { return h; }
            public bool pushServerEntityMessage(long h, int msgID, int entityID, bool isBase, IntPtr p, int size, ReliableType r, bool imm)
            {
                var b = new byte[size]; Marshal.Copy(p, b, 0, size); pushed.Add((msgID, entityID, isBase, r, imm, b)); return true;
            }
            public IntPtr getLastError() { return IntPtr.Zero; }
            public long createDebugMessageLogger() { return 0; }
            public bool destroyDebugMessageLogger(long h) { return true; }
            public bool destroyConnection(long h) { return true; }
            public bool logOnTo(long h, string a, string u, string p, string c, ConnectionTransport t) { return true; }
            public bool logOff(long h) { return true; }
            public bool update(long h, float dt) { return true; }
            public bool updateServer(long h) { return true; }
            public bool isLoggingIn(long h) { return false; }
            public bool isOnline(long h) { return true; }
            public bool isOffline(long h) { return false; }
            public bool getProcessUnreliableMessagesOutOfOrder(long h) { return false; }
            public bool setProcessUnreliableMessagesOutOfOrder(long h, bool v) { return true; }
            public double clientTime(long h) { return 0; }
            public double serverTime(long h) { return 0; }
            public double lastMessageTime(long h) { return 0; }
            public string serverMsg(long h) { return ""; }
            public bool addMove(long h, int e, int s, int v, ref Vector3 l, ref Direction3D d, bool g, ref Vector3 gp) { return true; }
            public void setConnectionCallback(long h) { }
            public void setBasePlayerCreate(long h) { } public void setCellPlayerCreate(long h) { } public void setEntityControl(long h) { }
            public void setEntityLeave(long h) { } public void setEntityCreate(long h) { } public void setEntityProperties(long h) { }
            public void setEntityProperty(long h) { } public void setNestedEntityProperty(long h) { } public void setEntityMethod(long h) { }
            public void setEntityMethodStreamSize(long h) { } public void setEntityPropertyStreamSize(long h) { } public void setEntityMoveWithError(long h) { }
            public void setEntityNonVolatileMove(long h) { } public void setEntityDetailedVolatileData(long h) { } public void setSpaceProperty(long h) { }
            public void setNestedSpaceProperty(long h) { } public void setSpaceCreate(long h) { } public void setSpaceDestroy(long h) { }
            public void setStreamComplete(long h) { } public void setEntitiesReset(long h) { } public void setRestoreClient(long h) { }
            public void setEnableEntitiesRejected(long h) { } public void setBeforeSend(long h) { }
        }

        class Handler : IServerConnectionHandler { public void onLoggedOn() { } public void onLoggedOff() { } public void onLogOnFailure(int s, string m) { } }

        /// <summary>The game's AccountModel, recording the property changes it is told of.</summary>
        class RecordingAccount : App.Game.Model.AccountModel { public readonly List<string> changed = new(); public override void onPropertyChange(string p) { changed.Add(p); } }
        class RecordingFactory : EntityExtensionFactory { public readonly RecordingAccount account = new(); public override IEntityExtension createForEntity(Account e) { return account; } }

        readonly FakeNative native = new();
        readonly ConnectionWithModel conn;
        readonly App.Net.BaseEntityExtensionCreator game = new();
        readonly RecordingFactory recorder = new();
        ServerMessageHandlerMono handler { get { return native.conn.messageHandler; } }

        public EntityTests()
        {
            conn = new ConnectionWithModel((IEntityFactory)Activator.CreateInstance(typeof(Account).Assembly.GetType("AppModel.EntityFactory")), DefsDigest.get(), new ServerConnectionParams(), "key", new Handler(), native);
            conn.registerEntityExtensionFactory(game);
            conn.registerEntityExtensionFactory(recorder);
        }

        /// <summary>Calls entry with a native bw_stream {data*, int32 size} holding what write put in.</summary>
        static void Stream(Action<BinaryOStream> write, Action<IntPtr> entry)
        {
            var o = new BinaryOStream(); write(o);
            byte[] bytes = o.ToArray();
            var pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            IntPtr s = Marshal.AllocHGlobal(16);
            try { Marshal.WriteIntPtr(s, pin.AddrOfPinnedObject()); Marshal.WriteInt32(s, IntPtr.Size, bytes.Length); entry(s); }
            finally { Marshal.FreeHGlobal(s); pin.Free(); }
        }

        Account CreateAccount()
        {
            Stream(o => o.write("1.0.33"), s => handler.monoBasePlayerCreate(100, (short)EntityType.Account, "", s));
            return Assert.IsType<Account>(conn.player);
        }

        [Fact]
        public void AccountFromStreamJoinsTheGameModel()
        {
            var account = CreateAccount();
            Assert.Equal("1.0.33", account.requiredVersion_1_0_33);
            var model = game.Account;
            Assert.Same(model, game.getForEntity(account));
            Assert.Same(recorder.account, recorder.getForEntity(account));
            Assert.Same(account, model.ServerAccount);
            Assert.Equal("1.0.33", model.ServerVersion); // the stream was read before the extension was made
            Assert.Equal(100, model.ID);
            Assert.True(model.IsPlayer && recorder.account.IsPlayer);
        }

        [Fact]
        public void PropertyMethodAndStreamReachTheExtensions()
        {
            var account = CreateAccount();
            Stream(o => o.write("2.0"), s => handler.monoEntityProperty(100, 0, s));
            Assert.Equal("2.0", account.requiredVersion_1_0_33);
            Assert.Equal(new[] { "requiredVersion_1_0_33" }, recorder.account.changed);

            (short id, AccountCommands.ERRORS status, string data, int ext) response = default;
            game.Account.onServerCommandResponse += (id, status, data, ext) => response = (id, status, System.Text.Encoding.UTF8.GetString(data.buffer), ext.buffer.Length);
            Stream(o => { o.write((short)7); o.write((short)AccountCommands.ERRORS.ResFailure); o.write(new Blob("5")); }, s => handler.monoEntityMethod(100, 1, s));
            Assert.Equal(((short)7, AccountCommands.ERRORS.ResFailure, "5", 0), response);

            byte[] streamed = null;
            game.Account.onStreamCompleted += b => streamed = b.buffer;
            IntPtr desc = Marshal.StringToHGlobalAnsi("configs");
            try { Stream(o => o.writeBytes(new byte[] { 1, 2, 3 }), s => handler.monoStreamComplete(3, desc, s)); }
            finally { Marshal.FreeHGlobal(desc); }
            Assert.Equal(new byte[] { 1, 2, 3 }, streamed);
        }

        [Fact]
        public void MailboxCommandIsQueuedUntilBeforeSend()
        {
            var account = CreateAccount();
            account.baseMB.doCmdInt3(2, 15, 3, -1, 7);
            Assert.Empty(native.pushed);
            handler.monoBeforeSend();
            handler.monoBeforeSend();
            var m = Assert.Single(native.pushed);
            Assert.Equal((1, 100, true, ReliableType.Reliable, false), (m.msg, m.entity, m.isBase, m.rel, m.imm));
            Assert.Equal(new byte[] { 2, 0, 15, 0, 3, 0, 0, 0, 0, 0, 0, 0, 255, 255, 255, 255, 255, 255, 255, 255, 7, 0, 0, 0, 0, 0, 0, 0 }, m.bytes);
        }

        /// <summary>Entering the arena: the base player becomes the Avatar (the Account is told first and destroyed), its cell
        /// part arrives from a stream, and a nested change to consumables reaches the game's AvatarModel handler.</summary>
        [Fact]
        public void AvatarReplacesAccountAndTakesNestedChanges()
        {
            var account = CreateAccount();
            Stream(o => { }, s => handler.monoBasePlayerCreate(200, (short)EntityType.Avatar, "", s));
            Assert.False(game.Account.IsPlayer);
            Assert.Null(conn.findEntity(100));
            var avatar = Assert.IsType<Avatar>(conn.player);
            Assert.True(game.Avatar.IsPlayer && game.Avatar.ServerAvatar == avatar);

            IntPtr pos = Marshal.AllocHGlobal(12);
            try
            {
                Marshal.Copy(new[] { 1f, 0f, 2f }, 0, pos, 3);
                Stream(o =>
                {
                    o.write((ushort)3); o.write((ushort)1);
                    o.writePackedInt(1); o.write((ushort)12); o.write((ushort)2);                                          // consumables
                    o.writePackedInt(1); o.write((ushort)4); o.write((ushort)1); o.write(10f); o.write(5f); o.write(20f); // activeExtras
                    o.write(1.5f); o.write((ushort)2); o.write(300);
                    o.writePackedInt(1); o.write(0.5f); o.write(new Blob("killer"));                                      // killerMarkers
                    o.writePackedInt(0);                                                                                  // incompleteTutorial
                }, s => handler.monoCellPlayerCreate(200, 9, 1, 0, pos, 0.5f, 0, 0, s));
            }
            finally { Marshal.FreeHGlobal(pos); }
            Assert.True(game.Avatar.IsServerEntityReady);
            Assert.Equal((3, 300, 20f, "killer", 2f), ((int)avatar.blobTypeID, avatar.mainBlobID, avatar.activeExtras[0].cooldown,
                System.Text.Encoding.UTF8.GetString(avatar.killerMarkers[0].name.buffer), avatar.position.z));

            var counts = new List<int>();
            game.Avatar.OnPropertyChangedEvent = new Dictionary<string, Action<Avatar>> { ["consumables"] = a => counts.Add(a.consumables[0].count) };
            game.Avatar.ClientArenaEnter();
            // consumables (property 5), element 0, field 1 (count) := 7
            Stream(o => { o.write((byte)3); o.writePackedInt(5); o.writePackedInt(0); o.writePackedInt(1); o.write((ushort)7); }, s => handler.monoNestedEntityProperty(200, s, false));
            Assert.Equal(new[] { 7 }, counts);
        }
    }
}
