// Stand-in for the game's servers, run alone (not the originals): Server [--host 127.0.0.1] [--game-ports 20030,20031,20032]
// [--ping-port 19000] [--http-port 8080] [--configs DIR] [--game PATH/Game.dll]; stops on Ctrl-C (or Enter on a terminal).
using System;
using System.Threading;

namespace GameServerStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var o = new ServerOptions();
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				string v = args[i + 1];
				switch (args[i])
				{
					case "--host": o.Host = v; break;
					case "--game-ports": o.GamePorts = Array.ConvertAll(v.Split(','), int.Parse); break;
					case "--ping-port": o.PingPort = int.Parse(v); break;
					case "--http-port": o.HttpPort = int.Parse(v); break;
					case "--configs": o.ConfigDir = v; break;
					case "--game": GameData.GameAssemblyPath = v; break;
					default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
				}
			}
			var s = GameServerStandIn.Start(o);
			Console.WriteLine("game server " + o.Host + ":" + s.GamePort + ", ping " + o.PingPort + ", gizmo " + s.GizmoUrl);
			var done = new ManualResetEvent(false);
			Console.CancelKeyPress += (_, e) => { e.Cancel = true; done.Set(); };
			if (!Console.IsInputRedirected) new Thread(() => { Console.ReadLine(); done.Set(); }) { IsBackground = true }.Start();
			done.WaitOne();
			s.Stop();
			return 0;
		}
	}
}
