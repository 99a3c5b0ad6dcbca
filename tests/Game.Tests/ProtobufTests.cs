using System.Collections;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The repaired descriptors, the config set through GameConfigurator's parsers and cache, PData through AccountModel's diff merge.</summary>
    [Collection("PlayerLoop")]
    public class ProtobufTests
    {
        static readonly string Configs = Path.Combine(AppContext.BaseDirectory, "Configs");

        /// <summary>The descriptor builds, its fields bind to the generated properties, and each field's number and wire
        /// type as the descriptor states them are what the generated serializer writes; binary and JSON round-trip.</summary>
        [Theory]
        [InlineData(typeof(PData.BattleResults))]
        [InlineData(typeof(ConfigBannerTypes.BannerType))]
        [InlineData(typeof(ConfigBannerTypes.ConfigBannerTypes))]
        [InlineData(typeof(TelteVio.Stats))]
        public void RepairedDescriptorMatchesItsGeneratedCode(Type type)
        {
            var d = (MessageDescriptor)type.GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            Assert.Equal(type, d.ClrType);
            var full = (IMessage)Activator.CreateInstance(type);
            foreach (var f in d.Fields.InFieldNumberOrder())
            {
                var one = (IMessage)Activator.CreateInstance(type);
                Fill(one, f, 0); Fill(full, f, 0);
                var wire = f.IsMap || f.IsRepeated && f.IsPacked || f.FieldType is FieldType.Message or FieldType.String or FieldType.Bytes ? WireFormat.WireType.LengthDelimited
                    : f.FieldType is FieldType.Float or FieldType.Fixed32 or FieldType.SFixed32 ? WireFormat.WireType.Fixed32
                    : f.FieldType is FieldType.Double or FieldType.Fixed64 or FieldType.SFixed64 ? WireFormat.WireType.Fixed64 : WireFormat.WireType.Varint;
                Assert.True(WireFormat.MakeTag(f.FieldNumber, wire) == new CodedInputStream(one.ToByteArray()).ReadTag(), d.Name + "." + f.Name);
            }
            Assert.Equal(full, d.Parser.ParseFrom(full.ToByteArray()));
            Assert.Equal(full, JsonParser.Default.Parse(JsonFormatter.Default.Format(full), d));
        }

        /// <summary>Sets field f of m to a non-default value (one entry for repeated and map fields).</summary>
        static void Fill(IMessage m, FieldDescriptor f, int depth)
        {
            if (f.IsMap) ((IDictionary)f.Accessor.GetValue(m))[Value(f.MessageType.FindFieldByNumber(1), depth)] = Value(f.MessageType.FindFieldByNumber(2), depth);
            else if (f.IsRepeated) ((IList)f.Accessor.GetValue(m)).Add(Value(f, depth));
            else f.Accessor.SetValue(m, Value(f, depth));
        }

        static object Value(FieldDescriptor f, int depth)
        {
            int n = f.FieldNumber + 1;
            switch (f.FieldType)
            {
                case FieldType.String: return "s" + n;
                case FieldType.Bytes: return ByteString.CopyFromUtf8("b" + n);
                case FieldType.Bool: return true;
                case FieldType.Float: return n + 0.5f;
                case FieldType.Double: return n + 0.5;
                case FieldType.Int32: case FieldType.SInt32: case FieldType.SFixed32: return -n;
                case FieldType.UInt32: case FieldType.Fixed32: return (uint)n;
                case FieldType.Int64: case FieldType.SInt64: case FieldType.SFixed64: return -(long)n;
                case FieldType.UInt64: case FieldType.Fixed64: return (ulong)n;
                case FieldType.Enum: return Enum.ToObject(f.EnumType.ClrType, f.EnumType.Values.Last().Number);
                default:
                    var sub = (IMessage)Activator.CreateInstance(f.MessageType.ClrType);
                    if (depth < 3) foreach (var g in f.MessageType.Fields.InFieldNumberOrder()) Fill(sub, g, depth + 1);
                    return sub;
            }
        }

        /// <summary>A GameConfigurator as ScriptableSingleton.FindOrCreateInstance makes one, beside the process's singleton.</summary>
        static App.Game.GameConfigurator NewConfigurator()
        {
            _ = App.Game.GameConfigurator.Instance; // the singleton exists, so the new one's Awake leaves it in place
            var c = ScriptableObject.CreateInstance<App.Game.GameConfigurator>();
            typeof(App.Game.GameConfigurator).GetMethod("Reset", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
            c.Initialize("99");
            return c;
        }

        /// <summary>The server stand-in's config set as ConfigInitialData goes through ServerDataUpdate into the tables, is
        /// written to the disk cache, and a fresh configurator's Initialize reads the cache back to the same tables.</summary>
        [Fact]
        public void ConfigSetRoundTripsThroughConfiguratorAndCache()
        {
            string root = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "002_App"))) root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string data = Path.Combine(Path.GetTempPath(), "configs-" + Guid.NewGuid());
            PlayerLoopHost.Configure(Path.Combine(root, "002_App", "Resources"), data);
            try
            {
                var configs = GameServerStandIn.GameData.LoadConfigs(Configs);
                Assert.Equal(Directory.GetFiles(Configs, "*.json").Length, configs.Count); // every file's message class and descriptor load
                var banners = ConfigBannerTypes.ConfigBannerTypes.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Banners]).BannerTypes;
                var blobs = ConfigBlobTypes.ConfigBlobTypes.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Blobs]).BlobTypes;
                var chests = ConfigChestTypes.ConfigChestTypes.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Chests]).ChestTypes;
                Assert.NotEmpty(banners);

                var server = NewConfigurator();
                server.ServerDataUpdate(new BW.Types.Blob(GameServerStandIn.GameData.ConfigInitialData(configs)));
                var cached = NewConfigurator();
                Assert.True(cached.ClientDataUpdate());
                foreach (var c in new[] { server, cached })
                {
                    Assert.Equal(banners.OrderBy(b => b.Key), c.Banners.OrderBy(b => b.Key));
                    Assert.Equal(blobs.OrderBy(b => b.Key), c.Blobs.OrderBy(b => b.Key));
                    Assert.Equal(blobs.Keys.OrderBy(k => k), c.EquipmentsByBlobId.Keys.OrderBy(k => k));
                    Assert.Equal(chests.OrderBy(b => b.Key), c.Chests.OrderBy(b => b.Key));
                    Assert.All(configs.Keys.Where(id => id != (uint)ConfigInitialData.InitialDataID.Pdata), id => Assert.True(c.Configs[id].IsCorrect, "config " + id));
                }
                Assert.Equal(PData.PData.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Pdata]), server.InitialPData);
                Assert.Null(cached.InitialPData); // player data is never cached
            }
            finally { PlayerLoopHost.Reset(); Directory.Delete(data, true); }
        }

        /// <summary>sendClientDiff: a full snapshot replaces Data; a partial diff copies only the fields its ChangedFields list.</summary>
        [Fact]
        public void PDataDiffMergesOnlyListedFields()
        {
            var pdata = PData.PData.Parser.ParseFrom(GameServerStandIn.GameData.LoadConfigs(Configs)[(uint)ConfigInitialData.InitialDataID.Pdata]);
            var model = new App.Game.Model.AccountModel();
            int updates = 0;
            model.WhenPDataUpdated += _ => updates++;

            model.sendClientDiff(new BW.Types.Blob(pdata.ToByteArray()), 1, 0);
            Assert.Equal(pdata, model.Data);
            Assert.Equal(pdata.Stats.DatabaseID, model.DataBaseID);

            var stats = pdata.Stats.Clone();
            stats.Gold += 5;
            var diff = new PData.PData { Stats = stats, Inventory = new PData.Inventory(), ChangedFields = { PData.PData.StatsFieldNumber } };
            model.sendClientDiff(new BW.Types.Blob(diff.ToByteArray()), 0, 0);
            var expected = pdata.Clone();
            expected.Stats = stats;
            Assert.Equal(expected, model.Data); // Inventory, present in the diff but not listed, is kept
            Assert.Equal(2, updates);
        }
    }
}
