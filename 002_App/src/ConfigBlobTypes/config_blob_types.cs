/*
 * Defines two protobuf messages for blob settings. BlobType describes one blob: mass, density and
 * other numbers, ability names, a price lot, an asset id, flags, three lists of AttributeSubType
 * values and an optional CommonUiData sub-message. ConfigBlobTypes maps unsigned keys to BlobType
 * entries. ConfigBlobTypesReflection builds the file descriptor with the attribute-types and
 * UI-types descriptors as dependencies, so those load first. BlobType follows proto3 rules
 * throughout: WriteTo and CalculateSize skip every field at its default (0, empty string, false,
 * empty list, null message) and must stay in step, and both MergeFrom overloads overwrite scalars
 * only with non-default values while appending to lists.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigBlobTypes {
    /// <summary>Holder for reflection information generated from config_blob_types.proto</summary>
    public static class ConfigBlobTypesReflection {

        #region Descriptor
        /// <summary>File descriptor for config_blob_types.proto</summary>
        public static pbr::FileDescriptor Descriptor {
            get { return descriptor; }
        }
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// Runs once, on first access to Descriptor, and reads the ConfigAttributeTypes and
        /// ConfigUiTypes descriptors, which starts their own static initialization.
        /// </summary>
        static ConfigBlobTypesReflection() {
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                    "Chdjb25maWdfYmxvYl90eXBlcy5wcm90bxIRY29uZmlnX2Jsb2JfdHlwZXMa",
                    "HGNvbmZpZ19hdHRyaWJ1dGVfdHlwZXMucHJvdG8aFWNvbmZpZ191aV90eXBl",
                    "cy5wcm90byKwBAoIQmxvYlR5cGUSCgoCaWQYASABKA0SEwoLaW5pdGlhbE1h",
                    "c3MYAiABKAISDwoHZGVuc2l0eRgDIAEoAhIVCg1hY3RpdmVBYmlsaXR5GAQg",
                    "ASgJEhYKDnBhc3NpdmVBYmlsaXR5GAUgAygJEhUKDWRlZmxhdGVGYWN0b3IY",
                    "BiABKAISEgoKcHJpY2VMb3RJRBgHIAEoCRIRCglpc1ByZW1pdW0YCCABKAgS",
                    "EQoJaXNJbml0aWFsGAkgASgIEkYKFGJsb2JDb21tb25BdHRyaWJ1dGVzGAog",
                    "AygOMiguY29uZmlnX2F0dHJpYnV0ZV90eXBlcy5BdHRyaWJ1dGVTdWJUeXBl",
                    "EkYKFGJsb2JFeHRyYXNBdHRyaWJ1dGVzGAsgAygOMiguY29uZmlnX2F0dHJp",
                    "YnV0ZV90eXBlcy5BdHRyaWJ1dGVTdWJUeXBlEhcKD2VhdEZpc2hNb2RpZmll",
                    "chgMIAEoAhIuCgd1aV9kYXRhGA0gASgLMh0uY29uZmlnX3VpX3R5cGVzLkNv",
                    "bW1vblVpRGF0YRIPCgdhc3NldElEGA4gASgJEhkKEWxpa2VsaWhvb2RGb3JC",
                    "b3RzGA8gASgNEg4KBmlzUmVudBgQIAEoCBJACg5yZW50QXR0cmlidXRlcxgR",
                    "IAMoDjIoLmNvbmZpZ19hdHRyaWJ1dGVfdHlwZXMuQXR0cmlidXRlU3ViVHlw",
                    "ZRIbChNyZW50QXR0cmlidXRlc0xldmVsGBIgASgNIqYBCg9Db25maWdCbG9i",
                    "VHlwZXMSRAoJYmxvYlR5cGVzGAEgAygLMjEuY29uZmlnX2Jsb2JfdHlwZXMu",
                    "Q29uZmlnQmxvYlR5cGVzLkJsb2JUeXBlc0VudHJ5Gk0KDkJsb2JUeXBlc0Vu",
                    "dHJ5EgsKA2tleRgBIAEoDRIqCgV2YWx1ZRgCIAEoCzIbLmNvbmZpZ19ibG9i",
                    "X3R5cGVzLkJsb2JUeXBlOgI4AUISqgIPQ29uZmlnQmxvYlR5cGVzYgZwcm90",
                    "bzM="));
            // The dependency array lets the descriptor resolve AttributeSubType and CommonUiData,
            // which are declared in those other files.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { global::ConfigAttributeTypes.ConfigAttributeTypesReflection.Descriptor, global::ConfigUiTypes.ConfigUiTypesReflection.Descriptor, },
                new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
                    new pbr::GeneratedClrTypeInfo(typeof(global::ConfigBlobTypes.BlobType), global::ConfigBlobTypes.BlobType.Parser, new[]{ "Id", "InitialMass", "Density", "ActiveAbility", "PassiveAbility", "DeflateFactor", "PriceLotID", "IsPremium", "IsInitial", "BlobCommonAttributes", "BlobExtrasAttributes", "EatFishModifier", "UiData", "AssetID", "LikelihoodForBots", "IsRent", "RentAttributes", "RentAttributesLevel" }, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(global::ConfigBlobTypes.ConfigBlobTypes), global::ConfigBlobTypes.ConfigBlobTypes.Parser, new[]{ "BlobTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
                }));
        }
        #endregion

    }
    #region Messages
    /// <summary>
    /// Описание характеристик блва
    /// </summary>
    public sealed class BlobType : pb::IMessage<BlobType>
    {
        /// <summary>
        /// The factory returns an empty BlobType for the parser to fill.
        /// </summary>
        private static readonly pb::MessageParser<BlobType> _parser = new pb::MessageParser<BlobType>(() => new BlobType());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<BlobType> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 0 matches BlobType's place as the first type registered above.
            get { return global::ConfigBlobTypes.ConfigBlobTypesReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public BlobType() {
        }

        /// <summary>
        /// Scalars and strings are plain assignments (strings are immutable). The four lists are
        /// cloned, so appending to the copy leaves the source alone, and UiData goes through its
        /// own Clone.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public BlobType(BlobType other) : this() {
            id_ = other.id_;
            initialMass_ = other.initialMass_;
            density_ = other.density_;
            activeAbility_ = other.activeAbility_;
            passiveAbility_ = other.passiveAbility_.Clone();
            deflateFactor_ = other.deflateFactor_;
            priceLotID_ = other.priceLotID_;
            isPremium_ = other.isPremium_;
            isInitial_ = other.isInitial_;
            blobCommonAttributes_ = other.blobCommonAttributes_.Clone();
            blobExtrasAttributes_ = other.blobExtrasAttributes_.Clone();
            eatFishModifier_ = other.eatFishModifier_;
            // Uses the property setter; a null source UiData stays null in the copy.
            UiData = other.uiData_ != null ? other.UiData.Clone() : null;
            assetID_ = other.assetID_;
            likelihoodForBots_ = other.likelihoodForBots_;
            isRent_ = other.isRent_;
            rentAttributes_ = other.rentAttributes_.Clone();
            rentAttributesLevel_ = other.rentAttributesLevel_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public BlobType Clone() {
            return new BlobType(this);
        }

        public const int IdFieldNumber = 1;
        /// <summary>
        /// Zero is the default and is never written to the wire. Nothing here ties Id to the key
        /// this BlobType is stored under in ConfigBlobTypes.
        /// </summary>
        private uint id_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Id {
            get { return id_; }
            set {
                id_ = value;
            }
        }
        public const int InitialMassFieldNumber = 2;
        /// <summary>
        /// Floats use wire type 5 (fixed 32-bit). Their tags are field &lt;&lt; 3 | 5, for example
        /// 2 &lt;&lt; 3 | 5 = 21 here.
        /// </summary>
        private float initialMass_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float InitialMass {
            get { return initialMass_; }
            set {
                initialMass_ = value;
            }
        }
        public const int DensityFieldNumber = 3;
        private float density_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Density {
            get { return density_; }
            set {
                density_ = value;
            }
        }
        public const int ActiveAbilityFieldNumber = 4;
        /// <summary>
        /// Empty means absent on the wire; the setter below throws on null.
        /// </summary>
        private string activeAbility_ = "";
        /// <summary>
        /// Описание способности, имя Lua-класса, который реализует активную способность блоба
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ActiveAbility {
            get { return activeAbility_; }
            set {
                activeAbility_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public const int PassiveAbilityFieldNumber = 5;
        /// <summary>
        /// Tag 42 is field 5 as length-delimited (5 &lt;&lt; 3 | 2). Each ability name is written
        /// as its own element.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_passiveAbility_codec
            = pb::FieldCodec.ForString(42);
        /// <summary>
        /// Exposed read-only, so callers modify the list but cannot swap it for another instance.
        /// </summary>
        private readonly pbc::RepeatedField<string> passiveAbility_ = new pbc::RepeatedField<string>();
        /// <summary>
        /// Описание способности, имя Lua-класса, который реализует пассивную способность блоба
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<string> PassiveAbility {
            get { return passiveAbility_; }
        }
        public const int DeflateFactorFieldNumber = 6;
        private float deflateFactor_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float DeflateFactor {
            get { return deflateFactor_; }
            set {
                deflateFactor_ = value;
            }
        }
        public const int PriceLotIDFieldNumber = 7;
        private string priceLotID_ = "";
        /// <summary>
        /// Описание покупки или цены для блоба
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string PriceLotID {
            get { return priceLotID_; }
            set {
                priceLotID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public const int IsPremiumFieldNumber = 8;
        /// <summary>
        /// False is the default, so a false value is never written and cannot be told apart from an
        /// unset one.
        /// </summary>
        private bool isPremium_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPremium {
            get { return isPremium_; }
            set {
                isPremium_ = value;
            }
        }
        public const int IsInitialFieldNumber = 9;
        private bool isInitial_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsInitial {
            get { return isInitial_; }
            set {
                isInitial_ = value;
            }
        }
        public const int BlobCommonAttributesFieldNumber = 10;
        /// <summary>
        /// Tag 82 is field 10 as length-delimited (10 &lt;&lt; 3 | 2), the packed form. The lambdas
        /// cast between int and the enum, so numbers the enum does not define still survive a round
        /// trip as plain values.
        /// </summary>
        private static readonly pb::FieldCodec<global::ConfigAttributeTypes.AttributeSubType> _repeated_blobCommonAttributes_codec
            = pb::FieldCodec.ForEnum(82, x => (int) x, x => (global::ConfigAttributeTypes.AttributeSubType) x);
        private readonly pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType> blobCommonAttributes_ = new pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType>();
        /// <summary>
        /// Влияние, которое оказывают атрибуты на блоб, какие параметры блоба “бафятся“
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType> BlobCommonAttributes {
            get { return blobCommonAttributes_; }
        }

        public const int BlobExtrasAttributesFieldNumber = 11;
        /// <summary>
        /// Tag 90 is field 11 packed (11 &lt;&lt; 3 | 2 = 90), with the same int/enum casts.
        /// </summary>
        private static readonly pb::FieldCodec<global::ConfigAttributeTypes.AttributeSubType> _repeated_blobExtrasAttributes_codec
            = pb::FieldCodec.ForEnum(90, x => (int) x, x => (global::ConfigAttributeTypes.AttributeSubType) x);
        private readonly pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType> blobExtrasAttributes_ = new pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType>();
        /// <summary>
        /// Влияние, которое оказывают атрибуты на убийство блобов, количество макс. съедаемых блобов
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType> BlobExtrasAttributes {
            get { return blobExtrasAttributes_; }
        }
        public const int EatFishModifierFieldNumber = 12;
        private float eatFishModifier_;
        /// <summary>
        /// Модификатор увеличения размера взятой рыбки пока не используется!
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float EatFishModifier {
            get { return eatFishModifier_; }
            set {
                eatFishModifier_ = value;
            }
        }
        public const int UiDataFieldNumber = 13;
        /// <summary>
        /// Null by default. Null means the sub-message is absent, which differs from an empty
        /// CommonUiData: an empty one is still written as a zero-length message.
        /// </summary>
        private global::ConfigUiTypes.CommonUiData uiData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::ConfigUiTypes.CommonUiData UiData {
            get { return uiData_; }
            set {
                // Unlike the string setters, this accepts null, which removes the sub-message.
                uiData_ = value;
            }
        }
        public const int AssetIDFieldNumber = 14;
        private string assetID_ = "";
        /// <summary>
        /// Ассет для модели блоба, пока не используется, идентификатор ассета
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string AssetID {
            get { return assetID_; }
            set {
                assetID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public const int LikelihoodForBotsFieldNumber = 15;
        /// <summary>
        /// Treated as a plain unsigned number. Zero counts as unset and is neither written nor
        /// merged over an existing value.
        /// </summary>
        private uint likelihoodForBots_;
        /// <summary>
        /// Вероятность выпадения данного блоба для ботов
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint LikelihoodForBots {
            get { return likelihoodForBots_; }
            set {
                likelihoodForBots_ = value;
            }
        }
        public const int IsRentFieldNumber = 16;
        private bool isRent_;
        /// <summary>
        /// Является ли данный блоб арендуемым
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsRent {
            get { return isRent_; }
            set {
                isRent_ = value;
            }
        }

        public const int RentAttributesFieldNumber = 17;
        /// <summary>
        /// Tag 138 is field 17 packed (17 &lt;&lt; 3 | 2 = 138). Because the field number is above
        /// 15, the tag takes two bytes on the wire.
        /// </summary>
        private static readonly pb::FieldCodec<global::ConfigAttributeTypes.AttributeSubType> _repeated_rentAttributes_codec
            = pb::FieldCodec.ForEnum(138, x => (int) x, x => (global::ConfigAttributeTypes.AttributeSubType) x);
        private readonly pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType> rentAttributes_ = new pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType>();
        /// <summary>
        /// Влияние, которое оказывают атрибуты на блоб, какие параметры блоба “бафятся“
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType> RentAttributes {
            get { return rentAttributes_; }
        }

        public const int RentAttributesLevelFieldNumber = 18;
        /// <summary>
        /// Field 18 is written with a two-byte tag, like IsRent and RentAttributes.
        /// </summary>
        private uint rentAttributesLevel_;
        /// <summary>
        /// Множитель от аренды для длинны усов
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint RentAttributesLevel {
            get { return rentAttributesLevel_; }
            set {
                rentAttributesLevel_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as BlobType);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(BlobType other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Id != other.Id) return false;
            if (InitialMass != other.InitialMass) return false;
            if (Density != other.Density) return false;
            if (ActiveAbility != other.ActiveAbility) return false;
            // RepeatedField.Equals compares the elements in order, so the same names in a
            // different order count as unequal.
            if(!passiveAbility_.Equals(other.passiveAbility_)) return false;
            if (DeflateFactor != other.DeflateFactor) return false;
            if (PriceLotID != other.PriceLotID) return false;
            if (IsPremium != other.IsPremium) return false;
            if (IsInitial != other.IsInitial) return false;
            if(!blobCommonAttributes_.Equals(other.blobCommonAttributes_)) return false;
            if(!blobExtrasAttributes_.Equals(other.blobExtrasAttributes_)) return false;
            if (EatFishModifier != other.EatFishModifier) return false;
            // object.Equals treats two nulls as equal, a single null as unequal, and otherwise
            // calls CommonUiData's own Equals.
            if (!object.Equals(UiData, other.UiData)) return false;
            if (AssetID != other.AssetID) return false;
            if (LikelihoodForBots != other.LikelihoodForBots) return false;
            if (IsRent != other.IsRent) return false;
            if(!rentAttributes_.Equals(other.rentAttributes_)) return false;
            if (RentAttributesLevel != other.RentAttributesLevel) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Default-valued scalars are left out and the rest are XORed into a start value of 1.
            // Equal messages therefore hash alike, which keeps this consistent with Equals.
            int hash = 1;
            if (Id != 0) hash ^= Id.GetHashCode();
            if (InitialMass != 0F) hash ^= InitialMass.GetHashCode();
            if (Density != 0F) hash ^= Density.GetHashCode();
            if (ActiveAbility.Length != 0) hash ^= ActiveAbility.GetHashCode();
            // Lists are always included, because an empty list has a stable hash of its own.
            hash ^= passiveAbility_.GetHashCode();
            if (DeflateFactor != 0F) hash ^= DeflateFactor.GetHashCode();
            if (PriceLotID.Length != 0) hash ^= PriceLotID.GetHashCode();
            if (IsPremium != false) hash ^= IsPremium.GetHashCode();
            if (IsInitial != false) hash ^= IsInitial.GetHashCode();
            hash ^= blobCommonAttributes_.GetHashCode();
            hash ^= blobExtrasAttributes_.GetHashCode();
            if (EatFishModifier != 0F) hash ^= EatFishModifier.GetHashCode();
            // A null sub-message adds nothing to the hash.
            if (uiData_ != null) hash ^= UiData.GetHashCode();
            if (AssetID.Length != 0) hash ^= AssetID.GetHashCode();
            if (LikelihoodForBots != 0) hash ^= LikelihoodForBots.GetHashCode();
            if (IsRent != false) hash ^= IsRent.GetHashCode();
            hash ^= rentAttributes_.GetHashCode();
            if (RentAttributesLevel != 0) hash ^= RentAttributesLevel.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Writes the fields in ascending field-number order. Each block writes its tag byte(s)
            // and then the value, and only when the value is not the default.
            if (Id != 0) {
                // Tag 8 is field 1 as a varint (1 << 3 | 0).
                output.WriteRawTag(8);
                output.WriteUInt32(Id);
            }
            if (InitialMass != 0F) {
                // Tag 21 is field 2, fixed32, followed by four little-endian bytes.
                output.WriteRawTag(21);
                output.WriteFloat(InitialMass);
            }
            if (Density != 0F) {
                output.WriteRawTag(29);
                output.WriteFloat(Density);
            }
            if (ActiveAbility.Length != 0) {
                output.WriteRawTag(34);
                output.WriteString(ActiveAbility);
            }
            // An empty list writes nothing; each string element is written with tag 42.
            passiveAbility_.WriteTo(output, _repeated_passiveAbility_codec);
            if (DeflateFactor != 0F) {
                output.WriteRawTag(53);
                output.WriteFloat(DeflateFactor);
            }
            if (PriceLotID.Length != 0) {
                output.WriteRawTag(58);
                output.WriteString(PriceLotID);
            }
            if (IsPremium != false) {
                output.WriteRawTag(64);
                output.WriteBool(IsPremium);
            }
            if (IsInitial != false) {
                output.WriteRawTag(72);
                output.WriteBool(IsInitial);
            }
            // The enum lists are written with the codec's length-delimited tag, so each list comes
            // out as one packed block when it is not empty.
            blobCommonAttributes_.WriteTo(output, _repeated_blobCommonAttributes_codec);
            blobExtrasAttributes_.WriteTo(output, _repeated_blobExtrasAttributes_codec);
            if (EatFishModifier != 0F) {
                output.WriteRawTag(101);
                output.WriteFloat(EatFishModifier);
            }
            if (uiData_ != null) {
                // Tag 106 is field 13 as length-delimited (13 << 3 | 2). WriteMessage writes the
                // length prefix and then the nested bytes.
                output.WriteRawTag(106);
                output.WriteMessage(UiData);
            }
            if (AssetID.Length != 0) {
                // Tag 114 is field 14 as length-delimited (14 << 3 | 2).
                output.WriteRawTag(114);
                output.WriteString(AssetID);
            }
            if (LikelihoodForBots != 0) {
                // Tag 120 is field 15 as a varint (15 << 3 = 120), the last tag that fits in one
                // byte.
                output.WriteRawTag(120);
                output.WriteUInt32(LikelihoodForBots);
            }
            if (IsRent != false) {
                // Field 16 as a varint gives tag 128, which varint-encodes to two bytes, 0x80 then
                // 0x01, hence the pair (128, 1).
                output.WriteRawTag(128, 1);
                output.WriteBool(IsRent);
            }
            rentAttributes_.WriteTo(output, _repeated_rentAttributes_codec);
            if (RentAttributesLevel != 0) {
                // Field 18 as a varint gives tag 144 (18 << 3), encoded as the two bytes 144 and
                // 1.
                output.WriteRawTag(144, 1);
                output.WriteUInt32(RentAttributesLevel);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            // Mirrors WriteTo branch by branch. Any field added to one must be added to the other,
            // or the length prefixes written for enclosing messages will be wrong.
            int size = 0;
            if (Id != 0) {
                // One tag byte plus the varint length of the value. For example, Id 300 needs two
                // varint bytes, giving 3 bytes in total.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
            }
            if (InitialMass != 0F) {
                // One tag byte plus a fixed four-byte float, whatever the value.
                size += 1 + 4;
            }
            if (Density != 0F) {
                size += 1 + 4;
            }
            if (ActiveAbility.Length != 0) {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For "abc" that
                // is 1 + 3, giving 5 bytes with the tag.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(ActiveAbility);
            }
            size += passiveAbility_.CalculateSize(_repeated_passiveAbility_codec);
            if (DeflateFactor != 0F) {
                size += 1 + 4;
            }
            if (PriceLotID.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(PriceLotID);
            }
            if (IsPremium != false) {
                // A bool is one varint byte, so the field takes 2 bytes with its tag.
                size += 1 + 1;
            }
            if (IsInitial != false) {
                size += 1 + 1;
            }
            size += blobCommonAttributes_.CalculateSize(_repeated_blobCommonAttributes_codec);
            size += blobExtrasAttributes_.CalculateSize(_repeated_blobExtrasAttributes_codec);
            if (EatFishModifier != 0F) {
                size += 1 + 4;
            }
            if (uiData_ != null) {
                // ComputeMessageSize includes the nested message's length prefix along with its
                // body.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(UiData);
            }
            if (AssetID.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(AssetID);
            }
            if (LikelihoodForBots != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LikelihoodForBots);
            }
            if (IsRent != false) {
                // The two-byte tag for field 16 plus one byte for the bool.
                size += 2 + 1;
            }
            size += rentAttributes_.CalculateSize(_repeated_rentAttributes_codec);
            if (RentAttributesLevel != 0) {
                // The two-byte tag for field 18 plus the varint size of the value.
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RentAttributesLevel);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(BlobType other) {
            if (other == null) {
                return;
            }
            if (other.Id != 0) {
                Id = other.Id;
            }
            if (other.InitialMass != 0F) {
                InitialMass = other.InitialMass;
            }
            if (other.Density != 0F) {
                Density = other.Density;
            }
            if (other.ActiveAbility.Length != 0) {
                ActiveAbility = other.ActiveAbility;
            }
            // Lists are appended, not replaced: merging ["b"] into ["a"] gives ["a", "b"].
            passiveAbility_.Add(other.passiveAbility_);
            if (other.DeflateFactor != 0F) {
                DeflateFactor = other.DeflateFactor;
            }
            if (other.PriceLotID.Length != 0) {
                PriceLotID = other.PriceLotID;
            }
            if (other.IsPremium != false) {
                IsPremium = other.IsPremium;
            }
            if (other.IsInitial != false) {
                IsInitial = other.IsInitial;
            }
            blobCommonAttributes_.Add(other.blobCommonAttributes_);
            blobExtrasAttributes_.Add(other.blobExtrasAttributes_);
            if (other.EatFishModifier != 0F) {
                EatFishModifier = other.EatFishModifier;
            }
            // A present UiData is merged into this one field by field, creating an empty instance
            // first if there is none. An absent one leaves this field as it is.
            if (other.uiData_ != null) {
                if (uiData_ == null) {
                    uiData_ = new global::ConfigUiTypes.CommonUiData();
                }
                UiData.MergeFrom(other.UiData);
            }
            if (other.AssetID.Length != 0) {
                AssetID = other.AssetID;
            }
            if (other.LikelihoodForBots != 0) {
                LikelihoodForBots = other.LikelihoodForBots;
            }
            if (other.IsRent != false) {
                IsRent = other.IsRent;
            }
            rentAttributes_.Add(other.rentAttributes_);
            if (other.RentAttributesLevel != 0) {
                RentAttributesLevel = other.RentAttributesLevel;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags are skipped and dropped, so fields not listed here are lost
                        // on re-serialization.
                        input.SkipLastField();
                        break;
                    case 8: {
                        Id = input.ReadUInt32();
                        break;
                    }
                    case 21: {
                        InitialMass = input.ReadFloat();
                        break;
                    }
                    case 29: {
                        Density = input.ReadFloat();
                        break;
                    }
                    case 34: {
                        ActiveAbility = input.ReadString();
                        break;
                    }
                    case 42: {
                        passiveAbility_.AddEntriesFrom(input, _repeated_passiveAbility_codec);
                        break;
                    }
                    case 53: {
                        DeflateFactor = input.ReadFloat();
                        break;
                    }
                    case 58: {
                        // The string read replaces any earlier value for this field.
                        PriceLotID = input.ReadString();
                        break;
                    }
                    case 64: {
                        IsPremium = input.ReadBool();
                        break;
                    }
                    case 72: {
                        IsInitial = input.ReadBool();
                        break;
                    }
                    // Accepts both the packed form (82) and the one-value-per-tag varint form (80
                    // = 10 << 3 | 0), so data written either way parses the same.
                    case 82:
                    case 80: {
                        blobCommonAttributes_.AddEntriesFrom(input, _repeated_blobCommonAttributes_codec);
                        break;
                    }
                    case 90:
                    // Same dual handling for field 11: 90 is packed and 88 is one value per tag.
                    case 88: {
                        blobExtrasAttributes_.AddEntriesFrom(input, _repeated_blobExtrasAttributes_codec);
                        break;
                    }
                    case 101: {
                        EatFishModifier = input.ReadFloat();
                        break;
                    }
                    case 106: {
                        // If field 13 appears several times, each occurrence merges into the same
                        // instance instead of replacing it.
                        if (uiData_ == null) {
                            uiData_ = new global::ConfigUiTypes.CommonUiData();
                        }
                        input.ReadMessage(uiData_);
                        break;
                    }
                    case 114: {
                        AssetID = input.ReadString();
                        break;
                    }
                    case 120: {
                        LikelihoodForBots = input.ReadUInt32();
                        break;
                    }
                    // ReadTag decodes the two-byte varint back into the single value 128.
                    case 128: {
                        IsRent = input.ReadBool();
                        break;
                    }
                    case 138:
                    // Field 17 is accepted packed (138) or one value per tag (136).
                    case 136: {
                        rentAttributes_.AddEntriesFrom(input, _repeated_rentAttributes_codec);
                        break;
                    }
                    case 144: {
                        // Tag 144 is the decoded two-byte tag of field 18.
                        RentAttributesLevel = input.ReadUInt32();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// config сожержит список описаний типов блобов
    /// </summary>
    public sealed partial class ConfigBlobTypes : pb::IMessage<ConfigBlobTypes>
    {
        /// <summary>
        /// The factory returns an empty container for parsing.
        /// </summary>
        private static readonly pb::MessageParser<ConfigBlobTypes> _parser = new pb::MessageParser<ConfigBlobTypes>(() => new ConfigBlobTypes());
        public const int BlobTypesFieldNumber = 1;
        /// <summary>
        /// Map entries use key tag 8 (field 1, varint) and value tag 18 (field 2, length-delimited,
        /// parsed by BlobType.Parser), and each entry as a whole uses tag 10 (field 1 of this
        /// message).
        /// </summary>
        private static readonly pbc::MapField<uint, global::ConfigBlobTypes.BlobType>.Codec _map_blobTypes_codec
            = new pbc::MapField<uint, global::ConfigBlobTypes.BlobType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ConfigBlobTypes.BlobType.Parser), 10);
        /// <summary>
        /// Created once and read-only; callers add and remove blob entries through the BlobTypes
        /// property.
        /// </summary>
        private readonly pbc::MapField<uint, global::ConfigBlobTypes.BlobType> blobTypes_ = new pbc::MapField<uint, global::ConfigBlobTypes.BlobType>();
        /// <summary>
        /// key = id
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<uint, global::ConfigBlobTypes.BlobType> BlobTypes {
            get { return blobTypes_; }
        }
    }

    #endregion
}

#endregion Designer generated code
