/*
 * Holds one server's connection settings as serialized private fields that Unity can edit and
 * save, exposing them through read-only accessors except Actual.
 */
using System;
using UnityEngine;

namespace App.Net
{
	[Serializable]
	public class NetServerConfig
	{
		[SerializeField] private bool   actual;
		[SerializeField] private string id   = "local";
		[SerializeField] private string host = "game-server-1.example";
		[SerializeField] private int[]  ports = { 20030, 20031, 20032 };
		[SerializeField] private string ipV4  = "192.168.50.50";
		[SerializeField] private bool   useHost = true;

		public NetServerConfig( string id, bool actual, string host, int port, string ipv4, bool useHost )
		{
			this.id = id;
			this.actual = actual;
			this.host = host;
			// The constructor keeps only the single given port, replacing the default port list.
			this.ports = new[] { port };
			this.ipV4 = ipv4;
			this.useHost = useHost;
		}

		/// <summary>
		/// When useHost is set, IPv4 reads as empty although the field keeps its value.
		/// </summary>
		public string IPv4 => useHost ? string.Empty : ipV4;

		public int[] Ports => ports;

		public string Host => host;

		public bool Actual
		{
			get => actual;
			set => actual = value;
		}

		public string Id => id;

		/// <summary>
		/// Needs an id, an ipV4 or a host, and a positive first port; later ports are not checked.
		/// </summary>
		public bool IsValid => !string.IsNullOrEmpty( id ) && ( !string.IsNullOrEmpty( ipV4 ) || !string.IsNullOrEmpty( host ) ) && ports != null && ports.Length > 0 && ports[ 0 ] > 0;

		public override string ToString()
		{
			return id;
		}
	}
}
