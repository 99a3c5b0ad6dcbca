// Stand-in for the game server (BigWorld-style LoginApp/BaseApp/CellApp; not the original): speaks the
// loopback framing of stubs/bw_connection_marshal. Plain, no game rules: log-on with a digest check,
// Login then Account base player, every doCmd* answered, configs streamed, a one-blob arena with a
// few seeds, ping/pong, leaveArena back to the Account, the last battle's results (its fish and time),
// askForContinue when a test calls AskForContinue; the calls taken are listed in Calls. Entity ids,
// method and property indices and stream layouts: notes/network.md 2.3-2.6 and 3.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServerStandIn
{
	public sealed class GameServer : IDisposable
	{
		// EntityType ids (notes/network.md 3.1)
		const short Account = 0, Avatar = 1, Blob = 2, Login = 4, SeedController = 8;
		// AccountCommands.COMMANDS used here
		const short CmdEnqueueBattle = 0, CmdPaymentVerification = 6, CmdGetConfigs = 15, CmdRunRoulette = 17, CmdGetBattleResults = 26, CmdSessionTimeLeft = 41;

		readonly ServerOptions options;
		readonly List<TcpListener> listeners = new List<TcpListener>();
		readonly List<Session> sessions = new List<Session>();
		readonly Dictionary<string, uint> accounts = new Dictionary<string, uint>();
		readonly DateTime started = DateTime.UtcNow;
		readonly Timer heartbeat;
		SortedDictionary<uint, byte[]> configs;
		int nextEntityId = 100, nextStreamId;
		uint nextAccountDbId = 1000;
		readonly List<Command> received = new List<Command>();

		/// <summary>One doCmd* as it arrived: mailbox method index, command, and its arguments.</summary>
		public sealed class Command
		{
			public bool OnAvatar; public int Method; public short Cmd; public long[] Ints; public string[] Strs; public byte[] Blob;
		}

		/// <summary>Every doCmd* received so far, oldest first.</summary>
		public Command[] Received { get { lock (received) return received.ToArray(); } }

		/// <summary>Set by a host (a test) to answer a command itself: (status, data), or null for the plain answer.</summary>
		public Func<Command, (short status, byte[] data)?> Answer;

		/// <summary>The first game port (the actual one when 0 was asked for).</summary>
		public int Port => ((IPEndPoint)listeners[0].LocalEndpoint).Port;

		public GameServer(ServerOptions options)
		{
			this.options = options;
			try
			{
				foreach (int port in options.GamePorts) // the client picks one of NetServerConfig.ports
				{
					var l = new TcpListener(IPAddress.Parse(options.Host), port);
					l.Start();
					listeners.Add(l);
					new Thread(() => AcceptLoop(l)) { IsBackground = true, Name = "game-server-" + port }.Start();
				}
			}
			catch { foreach (var l in listeners) l.Stop(); throw; } // a port taken: stop the ones already listening
			heartbeat = new Timer(_ => Heartbeat(), null, 1000, 1000);
		}

		double ServerTime => (DateTime.UtcNow - started).TotalSeconds;

		/// <summary>What the clients' Avatars and Accounts called, oldest first: "ping", "leaveArena", "input x y",
		/// "cell N" (cell method index), "cmd N" (command id); for tests to read under a lock on the list.</summary>
		public readonly List<string> Calls = new List<string>();

		void Took(string call) { lock (Calls) Calls.Add(call); }

		/// <summary>Sends Avatar.askForContinue(Blob message) to every client in an arena (the message bytes as given).</summary>
		public void AskForContinue(byte[] message)
		{
			Session[] all;
			lock (sessions) all = sessions.ToArray();
			foreach (var s in all) s.AskForContinue(message);
		}

		/// <summary>Sends the host's (a test's) full player data to every logged-on Account (sendClientDiff, isFull=1).</summary>
		public void SendPlayerData(byte[] pdata)
		{
			Session[] all;
			lock (sessions) all = sessions.ToArray();
			foreach (var s in all) s.SendPlayerData(pdata);
		}

		SortedDictionary<uint, byte[]> Configs
		{
			get { lock (accounts) return configs ??= GameData.LoadConfigs(options.ConfigDir); }
		}

		void AcceptLoop(TcpListener listener)
		{
			try
			{
				while (true)
				{
					var client = listener.AcceptTcpClient();
					client.NoDelay = true;
					var s = new Session(this, client);
					lock (sessions) sessions.Add(s);
					new Thread(s.Run) { IsBackground = true, Name = "game-session" }.Start();
				}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}

		void Heartbeat()
		{
			Session[] all;
			lock (sessions) all = sessions.ToArray();
			foreach (var s in all) s.Heartbeat();
		}

		public void Dispose()
		{
			heartbeat.Dispose();
			foreach (var l in listeners) l.Stop();
			Session[] all;
			lock (sessions) all = sessions.ToArray();
			foreach (var s in all) s.Close();
		}

		int NewEntityId() => Interlocked.Increment(ref nextEntityId);

		uint AccountDbId(string user)
		{
			lock (accounts)
			{
				if (string.IsNullOrEmpty(user)) return nextAccountDbId++;
				if (!accounts.TryGetValue(user, out uint id)) accounts[user] = id = nextAccountDbId++;
				return id;
			}
		}

		/// <summary>One client connection (one library connection).</summary>
		sealed class Session
		{
			readonly GameServer server;
			readonly TcpClient client;
			readonly NetworkStream net;
			readonly object gate = new object();
			bool online;
			string user;
			uint dbId;
			int loginId, accountId, avatarId, spaceId, playerBlobId;
			readonly List<int> arenaEntities = new List<int>();
			float inputX, inputY;
			Timer handover;
			DateTime arenaStart;
			ushort lastBlobType;
			float lastBattleTime;

			public Session(GameServer server, TcpClient client)
			{
				this.server = server;
				this.client = client;
				net = client.GetStream();
			}

			public void Run()
			{
				try
				{
					var head = new byte[4];
					while (true)
					{
						if (!ReadFully(head)) break;
						int len = BitConverter.ToInt32(head, 0);
						if (len < 1 || len > 64 << 20) break;
						var frame = new byte[len];
						if (!ReadFully(frame)) break;
						lock (gate) Handle((FrameKind)frame[0], new BwReader(frame, 1));
					}
				}
				catch (EndOfStreamException e) { Console.Error.WriteLine("[server] short frame: " + e.Message); }
				catch (IOException) { }
				catch (ObjectDisposedException) { }
				Close();
			}

			bool ReadFully(byte[] b)
			{
				for (int n = 0; n < b.Length;)
				{
					int r = net.Read(b, n, b.Length - n);
					if (r <= 0) return false;
					n += r;
				}
				return true;
			}

			public void Close()
			{
				lock (server.sessions) server.sessions.Remove(this);
				handover?.Dispose();
				client.Close();
			}

			void Send(BwWriter frame)
			{
				var bytes = frame.ToFrame();
				try { lock (net) net.Write(bytes, 0, bytes.Length); }
				catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) { }
			}

			public void SendPlayerData(byte[] pdata)
			{
				lock (gate)
					if (online && accountId != 0) Send(BwWriter.Frame(FrameKind.Method).I32(accountId).I32(5).Raw(new BwWriter().Blob(pdata).U16(1).U16(0).ToArray()));
			}

			public void AskForContinue(byte[] message)
			{
				lock (gate)
					if (avatarId != 0) Send(BwWriter.Frame(FrameKind.Method).I32(avatarId).I32(12).Blob(message));
			}

			public void Heartbeat()
			{
				lock (gate)
					if (online) Send(BwWriter.Frame(FrameKind.Time).F64(server.ServerTime));
			}

			void Handle(FrameKind kind, BwReader r)
			{
				switch (kind)
				{
					case FrameKind.Login: OnLogin(r); break;
					case FrameKind.EntityMessage: OnEntityMessage(r); break;
					case FrameKind.LogOff: client.Close(); break;
					case FrameKind.Move: break; // client-controlled movement: taken, nothing moves server-side
				}
			}

			void OnLogin(BwReader r)
			{
				user = r.Str32();
				r.Str32(); // password: any is accepted
				r.Str32(); // client context
				string digest = r.Str32();
				if (online) return;
				if (!string.Equals(digest, server.options.Digest, StringComparison.OrdinalIgnoreCase))
				{
					Send(BwWriter.Frame(FrameKind.Connection).I32(2).I32(70).Str32("entity definitions digest mismatch"));
					client.Client.Shutdown(SocketShutdown.Both);
					return;
				}
				online = true;
				dbId = server.AccountDbId(user);
				loginId = server.NewEntityId();
				accountId = server.NewEntityId();
				Send(BwWriter.Frame(FrameKind.Connection).I32(0).I32(1).Str32(""));
				Send(BwWriter.Frame(FrameKind.Time).F64(server.ServerTime));
				var login = new BwWriter().Str(dbId.ToString()).Blob(Encoding.UTF8.GetBytes("token-" + dbId));
				Send(BwWriter.Frame(FrameKind.BasePlayer).I32(loginId).I16(Login).Str32("").Raw(login.ToArray()));
				// the Login entity hands the client to its Account a moment later (BigWorld giveClientTo)
				handover = new Timer(_ => { lock (gate) if (online) GiveAccount(); }, null, server.options.LoginHandoverMs, Timeout.Infinite);
			}

			string PlayerName => "player" + dbId;

			void GiveAccount()
			{
				var acc = new BwWriter().Str(server.options.ServerVersion);
				Send(BwWriter.Frame(FrameKind.BasePlayer).I32(accountId).I16(Account).Str32("").Raw(acc.ToArray()));
				if (server.Configs.TryGetValue(1, out var pdata)) // PDATA: the full player data (sendClientDiff isFull=1)
				{
					pdata = GameData.PlayerData(pdata, dbId, PlayerName);
					Send(BwWriter.Frame(FrameKind.Method).I32(accountId).I32(5).Raw(new BwWriter().Blob(pdata).U16(1).U16(0).ToArray()));
				}
			}

			void OnEntityMessage(BwReader r)
			{
				int entityId = r.I32(), msgId = r.I32();
				bool isBase = r.U8() != 0;
				r.U8(); r.U8(); // reliability, immediate
				var args = new BwReader(r.Rest());
				if (entityId == accountId && isBase)
					Command(msgId, args, accountId, 1);
				else if (entityId == avatarId && isBase)
					switch (msgId)
					{
						case 0: server.Took("ping"); Send(BwWriter.Frame(FrameKind.Method).I32(avatarId).I32(1)); break; // ping -> pong
						case 1: server.Took("leaveArena"); LeaveArena(); break;
						case 2: case 3: inputX = args.F32(); inputY = args.F32(); server.Took("input " + inputX + " " + inputY); break; // input(Vector2): taken
						default: if (msgId >= 4 && msgId <= 11) Command(msgId - 4, args, avatarId, 9); break;
					}
				else if (entityId == avatarId) server.Took("cell " + msgId);
				if (entityId == avatarId && !isBase && msgId == 3) // cell continuePlaying(i32) -> continuePlayingRes(ok, left, limit)
					Send(BwWriter.Frame(FrameKind.Method).I32(avatarId).I32(7).U16(1).I16(0).I16(0));
				// other cell calls (consumables, emotions, abilities) are taken without an answer, as the client expects
			}

			/// <summary>doCmd* by mailbox method order: Int2, Int3, Int4, Blob, Str, Int2Str, IntArr, IntArrStrArr.</summary>
			void Command(int method, BwReader r, int entity, int responseMethod)
			{
				short requestId = r.I16(), cmd = r.I16();
				var ints = new List<long>();
				var strs = new List<string>();
				byte[] blob = null;
				switch (method)
				{
					case 0: ints.Add(r.I64()); ints.Add(r.I64()); break;
					case 1: ints.Add(r.I64()); ints.Add(r.I64()); ints.Add(r.I64()); break;
					case 2: ints.Add(r.I64()); ints.Add(r.I64()); ints.Add(r.I32()); ints.Add(r.I32()); break;
					case 3: blob = r.Blob(); break;
					case 4: strs.Add(r.Str()); break;
					case 5: ints.Add(r.I64()); ints.Add(r.I64()); strs.Add(r.Str()); break;
					case 6: for (int n = r.Packed(); n > 0; --n) ints.Add(r.I32()); break;
					case 7:
						for (int n = r.Packed(); n > 0; --n) ints.Add(r.I64());
						for (int n = r.Packed(); n > 0; --n) strs.Add(r.Str());
						break;
					default: return;
				}
				server.Took("cmd " + cmd);
				var c = new Command { OnAvatar = entity == avatarId, Method = method, Cmd = cmd, Ints = ints.ToArray(), Strs = strs.ToArray(), Blob = blob };
				lock (server.received) server.received.Add(c);
				var answer = server.Answer?.Invoke(c);
				if (answer != null)
					Respond(entity, responseMethod, requestId, answer.Value.status, answer.Value.data ?? Array.Empty<byte>());
				else if (cmd == CmdGetConfigs)
				{
					var all = new SortedDictionary<uint, byte[]>(server.Configs);
					if (all.TryGetValue(1, out var pdata)) all[1] = GameData.PlayerData(pdata, dbId, PlayerName); // PDATA: this session's player, as GiveAccount gives it
					Respond(entity, responseMethod, requestId, 0, Encoding.UTF8.GetBytes(all.Count > 0 ? "1" : "0"));
					if (all.Count > 0)
					{
						ushort id = (ushort)Interlocked.Increment(ref server.nextStreamId);
						Send(BwWriter.Frame(FrameKind.StreamComplete).U16(id).Str32("configs").Raw(GameData.ConfigInitialData(all)));
					}
				}
				else if (cmd == CmdEnqueueBattle && entity == accountId)
				{
					if (avatarId == 0) EnterArena((ushort)(ints.Count > 0 ? ints[0] : 0));
					else Send(BwWriter.Frame(FrameKind.Method).I32(accountId).I32(0)); // onJoinArenaFailure: already in one
				}
				else if (cmd == CmdSessionTimeLeft && entity == avatarId)
				{
					int limit = server.options.ArenaTimeLimit, left = Math.Max(0, limit - (int)(DateTime.UtcNow - arenaStart).TotalSeconds);
					Respond(entity, responseMethod, requestId, 0, GameData.Build("AccountCommands.InitTimeLimitsMessage", ("LeftTime", left), ("LimitTime", limit)));
				}
				else if (cmd == CmdGetBattleResults) // the last battle as played: its fish and time, nothing earned (no rules here)
					Respond(entity, responseMethod, requestId, 0, GameData.Build("PData.BattleResults", ("BlobTypeID", (uint)lastBlobType),
						("InBattleTime", lastBattleTime), ("ScoreMultiplier", 1f), ("SilverMultiplier", 1f), ("Reward.Silver", 0)));
				else if (cmd == CmdPaymentVerification)
					Respond(entity, responseMethod, requestId, 1, Array.Empty<byte>()); // no store to check a receipt with: refused (ERRORS.ResFailure)
				else if (cmd == CmdRunRoulette)
					Respond(entity, responseMethod, requestId, 0, Encoding.UTF8.GetBytes("0")); // the lot index, decimal
				else
					Respond(entity, responseMethod, requestId, 0, blob ?? Array.Empty<byte>());
			}

			void Respond(int entity, int method, short requestId, short status, byte[] data)
			{
				Send(BwWriter.Frame(FrameKind.Method).I32(entity).I32(method).I16(requestId).I16(status).Blob(data));
			}

			/// <summary>position2: low 16 bits x, high 16 bits z, each a signed int16 in 1/100 units.</summary>
			static uint Position2(float x, float z)
			{
				return (ushort)(short)Math.Round(x * 100) | (uint)(ushort)(short)Math.Round(z * 100) << 16;
			}

			void EnterArena(ushort blobTypeId)
			{
				var o = server.options;
				avatarId = server.NewEntityId();
				arenaStart = DateTime.UtcNow;
				lastBlobType = blobTypeId;
				playerBlobId = server.NewEntityId();
				spaceId = server.NewEntityId();
				Send(BwWriter.Frame(FrameKind.SpaceCreate).I32(spaceId).I16(1));
				Send(BwWriter.Frame(FrameKind.BasePlayer).I32(avatarId).I16(Avatar).Str32(""));
				var cell = new BwWriter().U16(blobTypeId).U16(0).Packed(0).Packed(0).F32(1f).U16(o.ArenaTypeId)
					.I32(playerBlobId).Packed(0).Packed(0);
				Send(BwWriter.Frame(FrameKind.CellPlayer).I32(avatarId).I32(spaceId).I16(1).I32(0).Vec3(0, 0, 0)
					.F32(0).F32(0).F32(0).Raw(cell.ToArray()));
				// the player's blob: [u8 count] then [u8 property index][value]
				var blob = new BwWriter().U8(8).U8(0).U16(blobTypeId).U8(1).U16(0).U8(3).U32(Position2(0, 0)).U8(4).F32(o.BlobSize)
					.U8(5).I32(avatarId).U8(6).I32(playerBlobId).U8(11).Str("").U8(12).Blob(Encoding.UTF8.GetBytes(PlayerName));
				EntityCreate(playerBlobId, Blob, blob);
				// a few seeds in one 1x1 quad: descriptor i:3 j:3 type:5 offsetX:10 offsetZ:10 (1/100 units)
				var seeds = new BwWriter().U8(3).U8(0).U16(1).U8(1).U16(1).U8(2).Packed(1).Packed(1).Packed(o.SeedCount);
				for (int k = 0; k < o.SeedCount; ++k)
					seeds.I32((o.SeedType & 31) << 20 | (100 + 150 * k) % 1024 << 10 | (200 + 90 * k) % 1024);
				EntityCreate(server.NewEntityId(), SeedController, seeds);
			}

			void EntityCreate(int id, short type, BwWriter props)
			{
				arenaEntities.Add(id);
				Send(BwWriter.Frame(FrameKind.EntityCreate).I32(id).I16(type).Str32("").I32(spaceId).I32(0).Str32("")
					.Vec3(0, 0, 0).F32(0).F32(0).F32(0).Raw(props.ToArray()));
			}

			void LeaveArena()
			{
				foreach (int id in arenaEntities) Send(BwWriter.Frame(FrameKind.EntityLeave).I32(id));
				arenaEntities.Clear();
				lastBattleTime = (float)(DateTime.UtcNow - arenaStart).TotalSeconds;
				Send(BwWriter.Frame(FrameKind.SpaceDestroy).I32(spaceId));
				avatarId = spaceId = playerBlobId = 0;
				Send(BwWriter.Frame(FrameKind.BasePlayer).I32(accountId).I16(Account).Str32("")
					.Raw(new BwWriter().Str(server.options.ServerVersion).ToArray()));
			}
		}
	}
}
