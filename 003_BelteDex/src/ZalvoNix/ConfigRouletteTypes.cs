/*
 * A roulette configuration schema made of four protobuf messages plus the reflection class that
 * builds their shared file descriptor. ConfigRouletteTypes holds a list of RouletteType. Each
 * RouletteType has a uint ID, a list of Slot and a list of Price. Each Slot pairs a list of
 * LikelihoodType with an optional Reward, and each LikelihoodType carries a uint Value and a bool
 * ResetRunCount. Parsing descends this tree, with each level's codecs handing length-delimited
 * sub-messages to the next level's parser, while WriteTo and CalculateSize walk it the same way.
 * Each Descriptor property reads ConfigRouletteTypesReflection.Descriptor, so the first access to
 * any of them triggers the one-time descriptor build.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ZalvoNix {

    /// <summary>
    /// Holds the file descriptor for the four roulette message types. It is built once in the
    /// static constructor and only read afterwards, through each message's Descriptor property.
    /// </summary>
    public static class ConfigRouletteTypesReflection {

        #region Descriptor
        /// <summary>
        /// Never null once read: the static constructor has finished assigning the descriptor
        /// before any static member can be accessed.
        /// </summary>
        public static pbr::FileDescriptor Descriptor {
            get { return descriptor; }
        }
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// Runs once, on first use of the class. It decodes the embedded schema bytes, resolves
        /// them against the two dependency descriptors, and attaches CLR type information. Reading
        /// ValidatorReflection.Descriptor and ConfigRewardReflection.Descriptor here forces those
        /// descriptors to be built first, because Slot and RouletteType use Reward and Price from
        /// ConfigRewardReflection.
        /// </summary>
        static ConfigRouletteTypesReflection() {
            // If decoding or building fails here, the exception surfaces as a
            // TypeInitializationException, and every later use of this class fails the same way.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                    "Chtjb25maWdfcm91bGV0dGVfdHlwZXMucHJvdG8SC2NvbmZpZ19nYW1lGjZn",
                    "aXRodWIuY29tL213aXRrb3cvZ28tcHJvdG8tdmFsaWRhdG9ycy92YWxpZGF0",
                    "b3IucHJvdG8aE2NvbmZpZ19yZXdhcmQucHJvdG8iPgoOTGlrZWxpaG9vZFR5",
                    "cGUSFQoFVmFsdWUYASABKA1CBuLfHwIQABIVCg1SZXNldFJ1bkNvdW50GAIg",
                    "ASgIImQKBFNsb3QSNwoKTGlrZWxpaG9vZBgBIAMoCzIbLmNvbmZpZ19nYW1l",
                    "Lkxpa2VsaWhvb2RUeXBlQgbi3x8CYAESIwoGUmV3YXJkGAIgASgLMhMuY29u",
                    "ZmlnX2dhbWUuUmV3YXJkIokBCgxSb3VsZXR0ZVR5cGUSHgoOUm91bGV0dGVU",
                    "eXBlSUQYASABKA1CBuLfHwIQABIoCgVTbG90cxgCIAMoCzIRLmNvbmZpZ19n",
                    "YW1lLlNsb3RCBuLfHwJgARIvCgtMZXZlbFByaWNlcxgDIAMoCzISLmNvbmZp",
                    "Z19nYW1lLlByaWNlQgbi3x8CYAEiRwoTQ29uZmlnUm91bGV0dGVUeXBlcxIw",
                    "Cg1Sb3VsZXR0ZVR5cGVzGAEgAygLMhkuY29uZmlnX2dhbWUuUm91bGV0dGVU",
                    "eXBlQg+qAgxNU0NvbmZpZ0dhbWViBnByb3RvMw=="));
            // The type entries must follow the schema's message order, because each message's
            // Descriptor picks its index: LikelihoodType 0, Slot 1, RouletteType 2 and
            // ConfigRouletteTypes 3. Each name array lists properties in field-number order. The
            // leading null means no file-level enums, and the three trailing nulls per entry mean
            // no oneofs, nested enums or nested messages.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, global::ZalvoNix.ConfigRewardReflection.Descriptor, },
                new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
                    new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.LikelihoodType), global::ZalvoNix.LikelihoodType.Parser, new[]{ "Value", "ResetRunCount" }, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Slot), global::ZalvoNix.Slot.Parser, new[]{ "Likelihood", "Reward" }, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.RouletteType), global::ZalvoNix.RouletteType.Parser, new[]{ "RouletteTypeID", "Slots", "LevelPrices" }, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigRouletteTypes), global::ZalvoNix.ConfigRouletteTypes.Parser, new[]{ "RouletteTypes" }, null, null, null)
                }));
        }
        #endregion

    }

    /// <summary>
    /// 轮盘/幸运轮 - 次数逻辑概率类型（单个）- LikelihoodType
    /// </summary>
    public sealed partial class LikelihoodType : pb::IMessage<LikelihoodType> {
        /// <summary>
        /// LikelihoodType is the leaf of the roulette tree: it has two scalars and no sub-messages,
        /// so parsing it never recurses.
        /// </summary>
        private static readonly pb::MessageParser<LikelihoodType> _parser = new pb::MessageParser<LikelihoodType>(() => new LikelihoodType());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<LikelihoodType> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Index 0 matches the first type entry registered in ConfigRouletteTypesReflection.
            get { return global::ZalvoNix.ConfigRouletteTypesReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LikelihoodType() {
        }

        /// <summary>
        /// Both fields are value types, so the copy shares nothing with other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LikelihoodType(LikelihoodType other) : this() {
            value_ = other.value_;
            resetRunCount_ = other.resetRunCount_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LikelihoodType Clone() {
            return new LikelihoodType(this);
        }

        /// <summary>Field number for the "Value" field.</summary>
        public const int ValueFieldNumber = 1;
        /// <summary>
        /// Zero doubles as unset: WriteTo omits it and MergeFrom won't copy it, so a Value of 0 is
        /// indistinguishable from a missing one after a round trip.
        /// </summary>
        private uint value_;
        /// <summary>
        /// 值
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint Value {
            get { return value_; }
            set {
                value_ = value;
            }
        }

        /// <summary>Field number for the "ResetRunCount" field.</summary>
        public const int ResetRunCountFieldNumber = 2;
        /// <summary>
        /// False is the unset state and is never written, so only true values appear on the wire.
        /// </summary>
        private bool resetRunCount_;
        /// <summary>
        /// 重置次数
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ResetRunCount {
            get { return resetRunCount_; }
            set {
                resetRunCount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as LikelihoodType);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(LikelihoodType other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Value != other.Value) return false;
            if (ResetRunCount != other.ResetRunCount) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // A uint hashes to its own value and true hashes to 1. So Value 5 with ResetRunCount
            // false gives 1 ^ 5 = 4, and Value 0 with ResetRunCount true gives 1 ^ 1 = 0.
            int hash = 1;
            if (Value != 0) hash ^= Value.GetHashCode();
            if (ResetRunCount != false) hash ^= ResetRunCount.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Tag 8 is field 1 as a varint, and tag 16 is field 2 as a varint. A default
            // LikelihoodType writes nothing.
            if (Value != 0) {
                output.WriteRawTag(8);
                output.WriteUInt32(Value);
            }
            if (ResetRunCount != false) {
                output.WriteRawTag(16);
                output.WriteBool(ResetRunCount);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if (Value != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Value);
            }
            if (ResetRunCount != false) {
                // A bool always encodes as a single varint byte, so the size is the tag byte plus
                // 1, with no compute call needed.
                size += 1 + 1;
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(LikelihoodType other) {
            if (other == null) {
                return;
            }
            if (other.Value != 0) {
                Value = other.Value;
            }
            if (other.ResetRunCount != false) {
                ResetRunCount = other.ResetRunCount;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // A value read later overwrites an earlier one, and unknown tags are skipped and
            // dropped.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Value = input.ReadUInt32();
                        break;
                    }
                    case 16: {
                        // ReadBool treats any nonzero varint as true.
                        ResetRunCount = input.ReadBool();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 轮盘/幸运轮 - 次数逻辑概率类型 - LikelihoodType // 多少次后必出 Reward // 次数逻辑概率类型的奖励
    /// </summary>
    public sealed partial class Slot : pb::IMessage<Slot> {
        /// <summary>
        /// A Slot holds a repeated LikelihoodType list and one optional Reward, so parsing a Slot
        /// recurses into both message types.
        /// </summary>
        private static readonly pb::MessageParser<Slot> _parser = new pb::MessageParser<Slot>(() => new Slot());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<Slot> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Index 1 matches the second type entry registered in ConfigRouletteTypesReflection.
            get { return global::ZalvoNix.ConfigRouletteTypesReflection.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Slot() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Slot(Slot other) : this() {
            // The list is cloned, and Reward is cloned only when present, so the copy stays
            // independent of other and an absent Reward stays absent.
            likelihood_ = other.likelihood_.Clone();
            Reward = other.reward_ != null ? other.Reward.Clone() : null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Slot Clone() {
            return new Slot(this);
        }

        /// <summary>Field number for the "Likelihood" field.</summary>
        public const int LikelihoodFieldNumber = 1;
        /// <summary>
        /// Tag 10 is (1 &lt;&lt; 3) | 2, meaning field 1 as length-delimited. Each entry is parsed
        /// by LikelihoodType's parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.LikelihoodType> _repeated_likelihood_codec
            = pb::FieldCodec.ForMessage(10, global::ZalvoNix.LikelihoodType.Parser);
        /// <summary>
        /// Never null and edited in place through Likelihood. The entries keep their order across
        /// parsing, writing, cloning and merging.
        /// </summary>
        private readonly pbc::RepeatedField<global::ZalvoNix.LikelihoodType> likelihood_ = new pbc::RepeatedField<global::ZalvoNix.LikelihoodType>();
        /// <summary>
        /// 次数逻辑概率类型 - LikelihoodType // 多少次后必出
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.LikelihoodType> Likelihood {
            get { return likelihood_; }
        }

        /// <summary>Field number for the "Reward" field.</summary>
        public const int RewardFieldNumber = 2;
        /// <summary>
        /// Null means no Reward. The setter stores the given reference, so the Slot shares that
        /// instance with the caller.
        /// </summary>
        private global::ZalvoNix.Reward reward_;
        /// <summary>
        /// 次数逻辑概率类型的奖励 - Reward
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::ZalvoNix.Reward Reward {
            get { return reward_; }
            set {
                reward_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as Slot);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(Slot other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if(!likelihood_.Equals(other.likelihood_)) return false;
            if (!object.Equals(Reward, other.Reward)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // The list always contributes, and the Reward contributes only when present, mirroring
            // Equals.
            int hash = 1;
            hash ^= likelihood_.GetHashCode();
            if (reward_ != null) hash ^= Reward.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Field 1's entries are written before the Reward on tag 18, which is (2 << 3) | 2,
            // keeping ascending field order.
            likelihood_.WriteTo(output, _repeated_likelihood_codec);
            if (reward_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(Reward);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            // The Reward's size includes its length prefix through ComputeMessageSize, which calls
            // Reward.CalculateSize, so changes to Reward's encoding feed through here
            // automatically.
            int size = 0;
            size += likelihood_.CalculateSize(_repeated_likelihood_codec);
            if (reward_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Slot other) {
            if (other == null) {
                return;
            }
            likelihood_.Add(other.likelihood_);
            if (other.reward_ != null) {
                if (reward_ == null) {
                    reward_ = new global::ZalvoNix.Reward();
                }
                Reward.MergeFrom(other.Reward);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        likelihood_.AddEntriesFrom(input, _repeated_likelihood_codec);
                        break;
                    }
                    case 18: {
                        if (reward_ == null) {
                            reward_ = new global::ZalvoNix.Reward();
                        }
                        input.ReadMessage(reward_);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 轮盘/幸运轮/抽选系统 - RouletteType
    /// </summary>
    public sealed partial class RouletteType : pb::IMessage<RouletteType> {
        /// <summary>
        /// A RouletteType has a uint ID and two ordered lists: Slots on field 2 and LevelPrices on
        /// field 3.
        /// </summary>
        private static readonly pb::MessageParser<RouletteType> _parser = new pb::MessageParser<RouletteType>(() => new RouletteType());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<RouletteType> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Index 2 matches the third type entry registered in ConfigRouletteTypesReflection.
            get { return global::ZalvoNix.ConfigRouletteTypesReflection.Descriptor.MessageTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RouletteType() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RouletteType(RouletteType other) : this() {
            // The ID copies by value, and both lists are cloned so the copy can change them
            // without affecting other.
            rouletteTypeID_ = other.rouletteTypeID_;
            slots_ = other.slots_.Clone();
            levelPrices_ = other.levelPrices_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RouletteType Clone() {
            return new RouletteType(this);
        }

        /// <summary>Field number for the "RouletteTypeID" field.</summary>
        public const int RouletteTypeIDFieldNumber = 1;
        /// <summary>
        /// Zero is the unset state, so WriteTo omits it and MergeFrom won't copy a zero ID over an
        /// existing one.
        /// </summary>
        private uint rouletteTypeID_;
        /// <summary>
        /// 轮盘/幸运轮 - RouletteType
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint RouletteTypeID {
            get { return rouletteTypeID_; }
            set {
                rouletteTypeID_ = value;
            }
        }

        /// <summary>Field number for the "Slots" field.</summary>
        public const int SlotsFieldNumber = 2;
        /// <summary>
        /// Tag 18 is (2 &lt;&lt; 3) | 2, meaning field 2. Each entry is read through Slot's parser,
        /// which in turn reads its Reward.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Slot> _repeated_slots_codec
            = pb::FieldCodec.ForMessage(18, global::ZalvoNix.Slot.Parser);
        /// <summary>
        /// Never null and edited in place through Slots. The entry order is preserved across all
        /// operations in this class.
        /// </summary>
        private readonly pbc::RepeatedField<global::ZalvoNix.Slot> slots_ = new pbc::RepeatedField<global::ZalvoNix.Slot>();
        /// <summary>
        /// 轮盘/幸运轮/抽选系统 - 次数逻辑概率类型 - Slot
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Slot> Slots {
            get { return slots_; }
        }

        /// <summary>Field number for the "LevelPrices" field.</summary>
        public const int LevelPricesFieldNumber = 3;
        /// <summary>
        /// Tag 26 is (3 &lt;&lt; 3) | 2, meaning field 3. Each entry is read through Price's parser
        /// from the reward configuration.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Price> _repeated_levelPrices_codec
            = pb::FieldCodec.ForMessage(26, global::ZalvoNix.Price.Parser);
        /// <summary>
        /// Positions stay stable through parsing, writing and cloning. MergeFrom only adds entries
        /// after the existing ones.
        /// </summary>
        private readonly pbc::RepeatedField<global::ZalvoNix.Price> levelPrices_ = new pbc::RepeatedField<global::ZalvoNix.Price>();
        /// <summary>
        /// 转盘/幸运轮级别价格 - Price (每一项都是对于每一次运行时的价格)
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Price> LevelPrices {
            get { return levelPrices_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as RouletteType);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(RouletteType other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (RouletteTypeID != other.RouletteTypeID) return false;
            if(!slots_.Equals(other.slots_)) return false;
            if(!levelPrices_.Equals(other.levelPrices_)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // Mixes the ID only when nonzero, while both lists always contribute.
            int hash = 1;
            if (RouletteTypeID != 0) hash ^= RouletteTypeID.GetHashCode();
            hash ^= slots_.GetHashCode();
            hash ^= levelPrices_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Writes the ID on tag 8, then every Slot, then every Price, in ascending field order.
            if (RouletteTypeID != 0) {
                output.WriteRawTag(8);
                output.WriteUInt32(RouletteTypeID);
            }
            slots_.WriteTo(output, _repeated_slots_codec);
            levelPrices_.WriteTo(output, _repeated_levelPrices_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            // Sums the same three parts WriteTo writes. Each list's size comes from its elements'
            // own CalculateSize, plus one tag byte and a length prefix per element.
            int size = 0;
            if (RouletteTypeID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RouletteTypeID);
            }
            size += slots_.CalculateSize(_repeated_slots_codec);
            size += levelPrices_.CalculateSize(_repeated_levelPrices_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(RouletteType other) {
            if (other == null) {
                return;
            }
            if (other.RouletteTypeID != 0) {
                RouletteTypeID = other.RouletteTypeID;
            }
            slots_.Add(other.slots_);
            levelPrices_.Add(other.levelPrices_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        RouletteTypeID = input.ReadUInt32();
                        break;
                    }
                    case 18: {
                        slots_.AddEntriesFrom(input, _repeated_slots_codec);
                        break;
                    }
                    case 26: {
                        levelPrices_.AddEntriesFrom(input, _repeated_levelPrices_codec);
                        break;
                    }
                }
            }
        }
    }

    #region Messages
    /// <summary>
    /// 轮盘/幸运轮/抽选系统 - RouletteType
    /// </summary>
    public sealed partial class ConfigRouletteTypes : pb::IMessage<ConfigRouletteTypes> {
        /// <summary>
        /// ConfigRouletteTypes is the root of the roulette tree: a single list of RouletteType
        /// under field 1. Parsing this message reads the whole configuration.
        /// </summary>
        private static readonly pb::MessageParser<ConfigRouletteTypes> _parser = new pb::MessageParser<ConfigRouletteTypes>(() => new ConfigRouletteTypes());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ConfigRouletteTypes> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Index 3 matches the fourth type entry registered in ConfigRouletteTypesReflection.
            get { return global::ZalvoNix.ConfigRouletteTypesReflection.Descriptor.MessageTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConfigRouletteTypes() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConfigRouletteTypes(ConfigRouletteTypes other) : this() {
            // Replaces the initializer's empty list with a Clone, so the copy can be changed
            // without affecting other.
            rouletteTypes_ = other.rouletteTypes_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConfigRouletteTypes Clone() {
            return new ConfigRouletteTypes(this);
        }

        /// <summary>Field number for the "RouletteTypes" field.</summary>
        public const int RouletteTypesFieldNumber = 1;
        /// <summary>
        /// Tag 10 is (1 &lt;&lt; 3) | 2, meaning field 1. Each entry is read by RouletteType's
        /// parser and, through it, the nested slots, rewards and prices.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.RouletteType> _repeated_rouletteTypes_codec
            = pb::FieldCodec.ForMessage(10, global::ZalvoNix.RouletteType.Parser);
        /// <summary>
        /// Never null and edited in place through RouletteTypes. Nothing here enforces unique
        /// RouletteTypeID values.
        /// </summary>
        private readonly pbc::RepeatedField<global::ZalvoNix.RouletteType> rouletteTypes_ = new pbc::RepeatedField<global::ZalvoNix.RouletteType>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.RouletteType> RouletteTypes {
            get { return rouletteTypes_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as ConfigRouletteTypes);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(ConfigRouletteTypes other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if(!rouletteTypes_.Equals(other.rouletteTypes_)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // Always includes the list hash, even for an empty list, so an empty configuration
            // hashes to 1 ^ the empty list's hash.
            int hash = 1;
            hash ^= rouletteTypes_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Writes each RouletteType on tag 10, prefixed by the length that its CalculateSize
            // reports.
            rouletteTypes_.WriteTo(output, _repeated_rouletteTypes_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            // An empty list adds 0, so an empty configuration has size 0 and writes no bytes.
            size += rouletteTypes_.CalculateSize(_repeated_rouletteTypes_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(ConfigRouletteTypes other) {
            if (other == null) {
                return;
            }
            rouletteTypes_.Add(other.rouletteTypes_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        rouletteTypes_.AddEntriesFrom(input, _repeated_rouletteTypes_codec);
                        break;
                    }
                }
            }
        }
    }
    #endregion

}
