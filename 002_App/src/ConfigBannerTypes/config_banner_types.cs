/*
 * Defines two protobuf messages for banner settings. BannerType is one banner record: a resource
 * name, a background color, a list of texts, a button name and an asset id. ConfigBannerTypes maps
 * unsigned keys to BannerType values. ConfigBannerTypesReflection builds the file descriptor once,
 * in its static constructor, and each Descriptor property reads from it by index.
 * ConfigBannerTypes writes through WriteTo and CalculateSize, which share one static map codec,
 * and reads back through MergeFrom, which adds map entries from a stream and skips tags it does
 * not know.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigBannerTypes {
    /// <summary>Holder for reflection information generated from config_banner_types.proto</summary>
    public static class ConfigBannerTypesReflection {

        #region Descriptor
        /// <summary>File descriptor for config_banner_types.proto</summary>
        public static pbr::FileDescriptor Descriptor {
            get { return descriptor; }
        }
        /// <summary>
        /// Set only by the static constructor, so any read of Descriptor first runs that
        /// constructor.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        static ConfigBannerTypesReflection() {
            // The serialized descriptor is split across several base64 literals that are joined
            // back into one byte array before decoding.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                    "Chljb25maWdfYmFubmVyX3R5cGVzLnByb3RvEhNjb25maWdfYmFubmVyX3R5",
                    "cGVzImcKCkJhbm5lclR5cGUSEAoIUkVTT1VSQ0UYASABKAkSEAoIQkdfQ09M",
                    "T1IYAiABKA0SEAoIVUlfVEVYVFMYAyADKAkSEQoJVUlfQlVUVE9OGAQgASgJ",
                    "EhAKCEFTU0VUX0lEGAUgASgJIrYBChFDb25maWdCYW5uZXJUeXBlcxJMCgti",
                    "YW5uZXJUeXBlcxgBIAMoCzI3LmNvbmZpZ19iYW5uZXJfdHlwZXMuQ29uZmln",
                    "QmFubmVyVHlwZXMuQmFubmVyVHlwZXNFbnRyeRpTChBCYW5uZXJUeXBlc0Vu",
                    "dHJ5EgsKA2tleRgBIAEoDRIuCgV2YWx1ZRgCIAEoCzIfLmNvbmZpZ19iYW5u",
                    "ZXJfdHlwZXMuQmFubmVyVHlwZToCOAFCJaoCIkNvbmZpZ0Jhbm5lclR5cGVz",
                    "LkNvbmZpZ0Jhbm5lclR5cGViBnByb3RvMw=="));
            // Passes an empty dependency list and lists the messages in declaration order. That
            // order fixes the MessageTypes indexes used by the Descriptor properties: BannerType
            // is 0 and ConfigBannerTypes is 1. The inner { null } entry stands for the map's
            // nested entry type, which has no CLR class.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
                    new pbr::GeneratedClrTypeInfo(typeof(global::ConfigBannerTypes.BannerType), global::ConfigBannerTypes.BannerType.Parser, new[]{ "RESOURCE", "BGCOLOR", "UITEXTS", "UIBUTTON", "ASSETID" }, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(global::ConfigBannerTypes.ConfigBannerTypes), global::ConfigBannerTypes.ConfigBannerTypes.Parser, new[]{ "BannerTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
                }));
        }
        #endregion

    }
    #region Messages
    /// <summary>
    /// Банерная информация
    /// </summary>
    public sealed partial class BannerType : pb::IMessage<BannerType>
    {
        /// <summary>
        /// The factory returns an empty BannerType, and the parser then merges the wire data into
        /// it.
        /// </summary>
        private static readonly pb::MessageParser<BannerType> _parser = new pb::MessageParser<BannerType>(() => new BannerType());
        public const int RESOURCEFieldNumber = 1;
        /// <summary>
        /// An empty string is the proto3 default, and the setter refuses null, so the field is
        /// never null.
        /// </summary>
        private string rESOURCE_ = "";
        /// <summary>
        /// Имя ресурса
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string RESOURCE {
            get { return rESOURCE_; }
            set {
                // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null; clear the
                // field with an empty string instead.
                rESOURCE_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public const int BGCOLORFieldNumber = 2;
        /// <summary>
        /// Stored as a raw 32-bit unsigned number; nothing here interprets its bits.
        /// </summary>
        private uint bGCOLOR_;
        /// <summary>
        /// Цвет фона для всей области баннера
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint BGCOLOR {
            get { return bGCOLOR_; }
            set {
                bGCOLOR_ = value;
            }
        }
        public const int UITEXTSFieldNumber = 3;
        /// <summary>
        /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2 = 26), the length-delimited form
        /// used for each string element.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_uITEXTS_codec
            = pb::FieldCodec.ForString(26);
        /// <summary>
        /// Read-only and without a setter, so callers change the list in place (Add, Clear) rather
        /// than replace it.
        /// </summary>
        private readonly pbc::RepeatedField<string> uITEXTS_ = new pbc::RepeatedField<string>();
        /// <summary>
        /// Константные текста из UIConstantTexts
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<string> UITEXTS {
            get { return uITEXTS_; }
        }
        public const int UIBUTTONFieldNumber = 4;
        private string uIBUTTON_ = "";
        /// <summary>
        /// Имя кнопки вызова попапа
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UIBUTTON {
            get { return uIBUTTON_; }
            set {
                // Rejects null like the other string setters; an empty string means the field is
                // not set.
                uIBUTTON_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public const int ASSETIDFieldNumber = 5;
        private string assetid_ = "";

        ///<summary>
        ///Асиды для 3D-аниматоров (кастомных-элементов)
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ASSETID {
            get { return assetid_; }
            set {
                // Null throws here as well; an empty string is the unset value.
                assetid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
    }

    /// <summary>
    /// Информация о баннерах
    /// </summary>
    public sealed class ConfigBannerTypes : pb::IMessage<ConfigBannerTypes>
    {
        /// <summary>
        /// The factory creates an empty container, and parsing merges the map entries into it.
        /// </summary>
        private static readonly pb::MessageParser<ConfigBannerTypes> _parser = new pb::MessageParser<ConfigBannerTypes>(() => new ConfigBannerTypes());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ConfigBannerTypes> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 1 matches the second type registered in ConfigBannerTypesReflection.
            get { return global::ConfigBannerTypes.ConfigBannerTypesReflection.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ConfigBannerTypes() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ConfigBannerTypes(ConfigBannerTypes other) : this() {
            // Clone gives the copy its own MapField, so adding or removing keys on the copy leaves
            // the source's map unchanged.
            bannerTypes_ = other.bannerTypes_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ConfigBannerTypes Clone() {
            return new ConfigBannerTypes(this);
        }

        public const int BannerTypesFieldNumber = 1;
        /// <summary>
        /// Each map entry is a small nested record: the key uses tag 8 (field 1, varint) and the
        /// value uses tag 18 (field 2, length-delimited). The whole entry uses tag 10 (field 1 of
        /// this message, length-delimited).
        /// </summary>
        private static readonly pbc::MapField<uint, global::ConfigBannerTypes.BannerType>.Codec _map_bannerTypes_codec
            = new pbc::MapField<uint, global::ConfigBannerTypes.BannerType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ConfigBannerTypes.BannerType.Parser), 10);
        /// <summary>
        /// Created once and never replaced; callers edit it through the BannerTypes property.
        /// </summary>
        private readonly pbc::MapField<uint, global::ConfigBannerTypes.BannerType> bannerTypes_ = new pbc::MapField<uint, global::ConfigBannerTypes.BannerType>();
        /// <summary>
        /// ключ - ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<uint, global::ConfigBannerTypes.BannerType> BannerTypes {
            get { return bannerTypes_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // The as cast yields null for any other type, and the typed overload then returns
            // false.
            return Equals(other as ConfigBannerTypes);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ConfigBannerTypes other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // MapField.Equals compares the entries, not the map instances, so two separate maps
            // with the same contents are equal.
            if (!BannerTypes.Equals(other.BannerTypes)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Starts from 1 and XORs in the map's hash. Equal maps give equal hashes, which keeps
            // this consistent with Equals.
            int hash = 1;
            hash ^= BannerTypes.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // Renders the message as diagnostic JSON for logs and debugging; it is not meant for
            // parsing back.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // An empty map writes no bytes at all.
            bannerTypes_.WriteTo(output, _map_bannerTypes_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            // Must give exactly the byte count WriteTo produces, because the library uses it to
            // size buffers and length prefixes.
            size += bannerTypes_.CalculateSize(_map_bannerTypes_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ConfigBannerTypes other) {
            // A null source is ignored rather than throwing.
            if (other == null) {
                return;
            }
            // Copies every entry of the other map into this one.
            bannerTypes_.Add(other.bannerTypes_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the stream or the current length limit, which ends
            // the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Fields with unknown tags are skipped and not kept, so re-serializing
                        // drops them.
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Each tag 10 carries one key/value entry, so a stream with many entries
                        // hits this case once per entry.
                        bannerTypes_.AddEntriesFrom(input, _map_bannerTypes_codec);
                        break;
                    }
                }
            }
        }
    }

    #endregion

}

#endregion Designer generated code
