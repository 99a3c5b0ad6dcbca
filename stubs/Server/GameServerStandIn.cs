// Stand-in for the game's servers (not the originals): starts the game server (for the C library
// stubs/bw_connection_marshal), the reachability-ping listener and the Gizmo HTTP micro-services, all on
// 127.0.0.1 by default (ports 0 = any free port, read back from GamePort/HttpPort). In-process use: var h = GameServerStandIn.Start("127.0.0.1", 20030, 8080, configDir); ... h.Stop();
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServerStandIn
{
	/// <summary>Settings; defaults follow NetServerConfig (ports 20030..) and NetServerEntry's ping port 19000.</summary>
	public sealed class ServerOptions
	{
		public string Host = "127.0.0.1";
		public int[] GamePorts = { 20030, 20031, 20032 };
		public int PingPort = 19000;
		public int HttpPort = 8080;
		public string ConfigDir = Path.Combine(AppContext.BaseDirectory, "Configs");
		/// <summary>The server's entity definitions digest; a client sending another one is refused with status 70.</summary>
		public string Digest = "852BEE19F8EDD68810C14E06BF70298E";
		public string ServerVersion = "1.0.33";
		public int LoginHandoverMs = 300;
		public ushort ArenaTypeId = 1;
		public float BlobSize = 10f;
		public int SeedType = 0;
		public int SeedCount = 5;
		/// <summary>Seconds of a battle, answered to GET_SESSION_TIME_LEFT (41).</summary>
		public int ArenaTimeLimit = 600;
	}

	public sealed class GameServerStandIn
	{
		public GameServer Game { get; private set; }
		public GizmoHttp Gizmo { get; private set; }
		TcpListener ping;

		public string Host { get; private set; }
		public int GamePort => Game.Port;
		public int HttpPort { get; private set; }
		/// <summary>NetConfig.gizmoUrl for this server.</summary>
		public string GizmoUrl => "http://" + Host + ":" + HttpPort;

		public static GameServerStandIn Start(string host, int gamePort, int httpPort, string configDir)
		{
			var o = new ServerOptions { Host = host, GamePorts = new[] { gamePort }, HttpPort = httpPort };
			if (configDir != null) o.ConfigDir = configDir;
			return Start(o);
		}

		/// <summary>Starts all listeners; a PingPort or HttpPort below 0 leaves that listener out.</summary>
		public static GameServerStandIn Start(ServerOptions o)
		{
			int http = o.HttpPort;
			if (http == 0) // HttpListener can't take port 0: borrow a free one
			{
				var probe = new TcpListener(IPAddress.Parse(o.Host), 0);
				probe.Start();
				http = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			var s = new GameServerStandIn { Host = o.Host, HttpPort = http };
			s.Game = new GameServer(o);
			try { if (http >= 0) s.Gizmo = new GizmoHttp(o.Host, http); }
			catch { s.Game.Dispose(); throw; }
			if (o.PingPort >= 0)
			{
				try
				{
					s.ping = new TcpListener(IPAddress.Parse(o.Host), o.PingPort);
					s.ping.Start();
					new Thread(s.PingLoop) { IsBackground = true, Name = "ping-" + o.PingPort }.Start();
				}
				catch (SocketException e) // another stand-in already answers pings there
				{
					Console.Error.WriteLine("[server] ping port " + o.PingPort + ": " + e.Message);
					s.ping = null;
				}
			}
			return s;
		}

		/// <summary>PingByTCPSocket sends "ping" and waits for any reply.</summary>
		void PingLoop()
		{
			try
			{
				while (true)
				{
					var c = ping.AcceptTcpClient();
					ThreadPool.QueueUserWorkItem(_ =>
					{
						using (c)
						{
							try
							{
								var st = c.GetStream();
								st.ReadTimeout = 3000;
								var buf = new byte[256];
								if (st.Read(buf, 0, buf.Length) > 0) st.Write(new[] { (byte)'p', (byte)'o', (byte)'n', (byte)'g' }, 0, 4);
							}
							catch (System.IO.IOException) { }
						}
					});
				}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}

		public void Stop()
		{
			ping?.Stop();
			Gizmo?.Dispose();
			Game.Dispose();
		}
	}
}
