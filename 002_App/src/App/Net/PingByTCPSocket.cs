/*
 * Job that checks a host by opening a TCP connection, sending the ASCII text ping and reading one
 * reply of up to 256 bytes. Success sets CompletedSuccess, and a connect that does not finish
 * within two seconds sets Fail. The client and stream are closed after the attempt and again in
 * Clear.
 */
using System;
using System.Text;
using Common;
using UnityEngine;
using System.Net.Sockets;

namespace App.Net
{
	public class PingByTCPSocket : AppThreadJobAbstract 
	{
		private TcpClient client;
		private NetworkStream stream;
		private int timeLife = 3;

		public PingByTCPSocket(string host, int port, float timeLife)
		{
			// The cast applies before the multiplication, so 2.7 seconds becomes 2 and then 2000
			// ms.
			this.timeLife = (int)timeLife*1000;
			this.Host = host;
			this.Port = port;
			this.IsReady = true;
		}

		public string Host { get; set; }

		public int Port { get; set; }

		public bool Fail { get; private set; }

		public override long TimeLimitMilliseconds
		{
			get { return timeLife; }
		}

		public override bool CompletedSuccess { get; protected set; }

		protected override void StartInternal()
		{
			bool running = true;
			while(running)
			{
				try
				{
					client = new TcpClient { SendTimeout = 2000 };
					var result = client.BeginConnect(Host, Port, null, null);
					// Waits at most two seconds for the connect, independent of the job's time
					// limit.
					var success = result.AsyncWaitHandle.WaitOne(new TimeSpan(0, 0, 2));
					if(!success)
					{
						CompletedSuccess = false;
						Fail = true;
						return;
					}
					client.EndConnect(result);
					stream = client.GetStream();
					Byte[] data = System.Text.Encoding.ASCII.GetBytes("ping");
					stream.Write(data, 0, data.Length);
					data = new Byte[256];
					Int32 bytes = stream.Read(data, 0, data.Length);
					String responseData = System.Text.Encoding.ASCII.GetString(data, 0, bytes);
					CompletedSuccess = true;
				}
				finally
				{
					client.Close();
					client = null;
					if (stream != null) 
					{
						stream.Close();
						stream = null;
					}
					// Ends the loop after one attempt, whatever its outcome.
					running = false;
				}
			}
			Complete();
		}

		protected override void Clear()
		{
			base.Clear();
			if(client!=null)
			{
				client.Close();
				client = null;
			}

			if (stream != null) 
			{
				stream.Close();
				stream = null;
			}
		}
	}
}
