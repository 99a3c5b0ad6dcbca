// Stand-in for the game servers' data (not the original): the one place that touches the game's
// protobuf message classes. They are found by full name at run time (namespace.class, as the client's
// parsers name them), so the server builds without the game assembly; its hosts have it loaded, or it
// is loaded from Game.dll beside them.
// Configs: Configs/<InitialDataID>.<message full name>.json in protobuf JSON, e.g. 2.ConfigBlobTypes.ConfigBlobTypes.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace GameServerStandIn
{
	public static class GameData
	{
		public static Type FindType(string fullName)
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				var t = a.GetType(fullName, false);
				if (t != null) return t;
			}
			string path = Path.Combine(AppContext.BaseDirectory, "Game.dll");
			if (File.Exists(path) && !AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == "Game"))
				return Assembly.LoadFrom(path).GetType(fullName, false);
			return null;
		}

		public static MessageDescriptor Descriptor(string fullName)
		{
			var t = FindType(fullName);
			return t?.GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as MessageDescriptor;
		}

		static FieldDescriptor Field(MessageDescriptor d, string name)
		{
			return d.Fields.InDeclarationOrder().FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(f.JsonName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(f.PropertyName, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Parses a request body; null when the class is missing or the bytes don't parse.</summary>
		public static IMessage Parse(string fullName, byte[] bytes)
		{
			try { return Descriptor(fullName)?.Parser.ParseFrom(bytes); }
			catch (InvalidProtocolBufferException) { return null; }
		}

		public static object Get(IMessage m, string field)
		{
			var f = m == null ? null : Field(m.Descriptor, field);
			return f?.Accessor.GetValue(m);
		}

		/// <summary>Serializes a message of that class with the named fields set (fields the class lacks are skipped);
		/// a dotted name ("Stats.Gold") sets a field of a sub-message. A missing class gives an empty body, which every
		/// message parses as its defaults.</summary>
		public static byte[] Build(string fullName, params (string field, object value)[] values)
		{
			var d = Descriptor(fullName);
			if (d == null)
			{
				Console.Error.WriteLine("[server] message class " + fullName + " not found; answering an empty message");
				return Array.Empty<byte>();
			}
			var m = (IMessage)Activator.CreateInstance(d.ClrType);
			foreach (var (name, value) in values)
				Set(m, name, value);
			return m.ToByteArray();
		}

		static void Set(IMessage m, string path, object value)
		{
			int dot = path.IndexOf('.');
			var f = Field(m.Descriptor, dot < 0 ? path : path.Substring(0, dot));
			if (f == null || value == null) return;
			if (dot < 0)
			{
				f.Accessor.SetValue(m, value is byte[] b && f.FieldType == FieldType.Bytes ? ByteString.CopyFrom(b) : value);
				return;
			}
			if (f.FieldType != FieldType.Message || f.IsRepeated) return;
			var sub = (IMessage)f.Accessor.GetValue(m) ?? (IMessage)Activator.CreateInstance(f.MessageType.ClrType);
			Set(sub, path.Substring(dot + 1), value);
			f.Accessor.SetValue(m, sub);
		}

		/// <summary>The config files: InitialDataID to message bytes. Files whose class is missing are skipped with a message.</summary>
		public static SortedDictionary<uint, byte[]> LoadConfigs(string dir)
		{
			var result = new SortedDictionary<uint, byte[]>();
			if (dir == null || !Directory.Exists(dir)) return result;
			foreach (var file in Directory.GetFiles(dir, "*.json"))
			{
				string name = Path.GetFileNameWithoutExtension(file);
				int dot = name.IndexOf('.');
				if (dot < 0 || !uint.TryParse(name.Substring(0, dot), out uint id)) continue;
				var d = Descriptor(name.Substring(dot + 1));
				if (d == null) { Console.Error.WriteLine("[server] config " + name + ": message class not found, skipped"); continue; }
				try { result[id] = JsonParser.Default.Parse(File.ReadAllText(file), d).ToByteArray(); }
				catch (Exception e) { Console.Error.WriteLine("[server] config " + name + ": " + e.Message); }
			}
			return result;
		}

		/// <summary>The PDATA config made the player's own: stats.databaseID, name and loginUnixTime from the log-on, and
		/// an invite code of 6 characters A-Z0-9 (as UI_ModalFriendViral takes them) from the id.</summary>
		public static byte[] PlayerData(byte[] pdata, uint databaseId, string name)
		{
			var d = Descriptor("PData.PData");
			var statsField = d == null ? null : Field(d, "stats");
			if (statsField == null) return pdata;
			var m = d.Parser.ParseFrom(pdata);
			var stats = (IMessage)statsField.Accessor.GetValue(m) ?? (IMessage)Activator.CreateInstance(statsField.MessageType.ClrType);
			foreach (var (f, v) in new (string, object)[] { ("databaseID", databaseId), ("name", name), ("loginUnixTime", (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds()) })
				Field(stats.Descriptor, f)?.Accessor.SetValue(stats, v);
			statsField.Accessor.SetValue(m, stats);
			Set(m, "invites.inviteCode", "FN" + (databaseId % 10000).ToString("D4"));
			return m.ToByteArray();
		}

		/// <summary>ConfigInitialData { map&lt;uint32, bytes&gt; data = 1; } written by hand (its class may be missing).</summary>
		public static byte[] ConfigInitialData(IEnumerable<KeyValuePair<uint, byte[]>> configs)
		{
			using var ms = new MemoryStream();
			var o = new CodedOutputStream(ms);
			foreach (var kv in configs)
			{
				o.WriteTag(1, WireFormat.WireType.LengthDelimited);
				o.WriteLength(CodedOutputStream.ComputeUInt32Size(kv.Key) + CodedOutputStream.ComputeBytesSize(ByteString.CopyFrom(kv.Value)) + 2);
				o.WriteTag(1, WireFormat.WireType.Varint);
				o.WriteUInt32(kv.Key);
				o.WriteTag(2, WireFormat.WireType.LengthDelimited);
				o.WriteBytes(ByteString.CopyFrom(kv.Value));
			}
			o.Flush();
			return ms.ToArray();
		}
	}
}
