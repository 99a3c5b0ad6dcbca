/*
 * Defines the chest configuration messages and their protobuf wire handling. ConfigChestTypes maps
 * uint keys to ChestType and RewardGroupType entries. Each ChestType in turn holds RewardGroup
 * entries keyed by uint and a list of RollGroupCount. Every class follows one pattern: a static
 * parser creates an empty instance, MergeFrom(CodedInputStream) fills it tag by tag, and WriteTo
 * and CalculateSize must agree byte for byte. Scalar and string fields at their default value are
 * neither written, hashed nor merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class RewardGroup : pb::IMessage<RewardGroup>
  {
    /// <summary>
    /// One parser is shared by all callers. Its factory returns a fresh, empty RewardGroup for each
    /// parse, which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<RewardGroup> _parser = new pb::MessageParser<RewardGroup>(() => new RewardGroup());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RewardGroup> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes slot 1 of the message list in ConfigChestTypesReflection's file descriptor. This
      // class and that slot must stay in step, or reflection will report another message's fields.
      get { return global::ZalvoNix.ConfigChestTypesReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member, so callers holding only an IMessage reach the same static
      // descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardGroup() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardGroup(RewardGroup other) : this() {
      // The class has only scalar state, so copying this one field yields a fully independent
      // copy.
      likelihood_ = other.likelihood_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardGroup Clone() {
      return new RewardGroup(this);
    }

    /// <summary>Field number for the "Likelihood" field.</summary>
    public const int LikelihoodFieldNumber = 1;
    private uint likelihood_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Likelihood {
      get { return likelihood_; }
      set {
        likelihood_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument of any other type becomes null through the as cast and so compares unequal.
      return Equals(other as RewardGroup);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RewardGroup other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Likelihood != other.Likelihood) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and mixes in a field only when it is nonzero, so an empty message
      // hashes to 1. For example, Likelihood 7 gives 1 ^ 7 = 6.
      if (Likelihood != 0) hash ^= Likelihood.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is not written, so a reader sees no field and falls back to 0. Tag 8 is field 1
      // shifted left by 3, with varint wire type 0.
      if (Likelihood != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Likelihood);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Likelihood != 0) {
        // One byte for the tag plus the varint length. For example, Likelihood 300 needs two
        // varint bytes, giving a size of 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Likelihood);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RewardGroup other) {
      if (other == null) {
        return;
      }
      // A zero in other cannot be told apart from an unset field, so it never overwrites a nonzero
      // value here.
      if (other.Likelihood != 0) {
        Likelihood = other.Likelihood;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each known tag assigns its
      // field, so a field that appears twice in the stream keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and their data is discarded, so fields this class does not
            // know are lost when the message is written again.
            input.SkipLastField();
            break;
          case 8: {
            Likelihood = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class RollGroupCount : pb::IMessage<RollGroupCount>
  {
    private static readonly pb::MessageParser<RollGroupCount> _parser = new pb::MessageParser<RollGroupCount>(() => new RollGroupCount());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RollGroupCount> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Slot 2 of the same file descriptor; it must match this class's position there.
      get { return global::ZalvoNix.ConfigChestTypesReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RollGroupCount() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RollGroupCount(RollGroupCount other) : this() {
      // Both fields are scalars, so plain copies make the clone independent.
      startFromGroupTypeID_ = other.startFromGroupTypeID_;
      rollCount_ = other.rollCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RollGroupCount Clone() {
      return new RollGroupCount(this);
    }

    /// <summary>Field number for the "StartFromGroupTypeID" field.</summary>
    public const int StartFromGroupTypeIDFieldNumber = 1;
    private uint startFromGroupTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartFromGroupTypeID {
      get { return startFromGroupTypeID_; }
      set {
        startFromGroupTypeID_ = value;
      }
    }

    /// <summary>Field number for the "RollCount" field.</summary>
    public const int RollCountFieldNumber = 2;
    private uint rollCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RollCount {
      get { return rollCount_; }
      set {
        rollCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RollGroupCount);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RollGroupCount other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartFromGroupTypeID != other.StartFromGroupTypeID) return false;
      if (RollCount != other.RollCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each nonzero field is XORed in. For example, StartFromGroupTypeID 3 and RollCount 5 give 1
      // ^ 3 ^ 5 = 7.
      if (StartFromGroupTypeID != 0) hash ^= StartFromGroupTypeID.GetHashCode();
      if (RollCount != 0) hash ^= RollCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (StartFromGroupTypeID != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(StartFromGroupTypeID);
      }
      if (RollCount != 0) {
        // Tag 16 is field 2 shifted left by 3, with varint wire type 0. Fields are written in
        // field-number order.
        output.WriteRawTag(16);
        output.WriteUInt32(RollCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartFromGroupTypeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartFromGroupTypeID);
      }
      if (RollCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RollCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RollGroupCount other) {
      if (other == null) {
        return;
      }
      // Each field merges on its own, so merging a message that sets only RollCount leaves
      // StartFromGroupTypeID unchanged.
      if (other.StartFromGroupTypeID != 0) {
        StartFromGroupTypeID = other.StartFromGroupTypeID;
      }
      if (other.RollCount != 0) {
        RollCount = other.RollCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            StartFromGroupTypeID = input.ReadUInt32();
            break;
          }
          // Field 2 is read as a varint, matching the tag-16 write in WriteTo.
          case 16: {
            RollCount = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ChestType : pb::IMessage<ChestType>
  {
    private static readonly pb::MessageParser<ChestType> _parser = new pb::MessageParser<ChestType>(() => new ChestType());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChestType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Slot 3 of ConfigChestTypesReflection's file descriptor.
      get { return global::ZalvoNix.ConfigChestTypesReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestType() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestType(ChestType other) : this() {
      extraAdsRollsCount_ = other.extraAdsRollsCount_;
      // GuaranteedReward is a nested message, so it is cloned rather than shared. A null reward
      // stays null in the copy.
      GuaranteedReward = other.guaranteedReward_ != null ? other.GuaranteedReward.Clone() : null;
      // The map and the list are replaced with their own Clone results, so the copy does not share
      // collection instances with other.
      rewardGroups_ = other.rewardGroups_.Clone();
      rolls_ = other.rolls_.Clone();
      uIDataID_ = other.uIDataID_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestType Clone() {
      return new ChestType(this);
    }

    /// <summary>Field number for the "ExtraAdsRollsCount" field.</summary>
    public const int ExtraAdsRollsCountFieldNumber = 1;
    private uint extraAdsRollsCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ExtraAdsRollsCount {
      get { return extraAdsRollsCount_; }
      set {
        extraAdsRollsCount_ = value;
      }
    }

    /// <summary>Field number for the "GuaranteedReward" field.</summary>
    public const int GuaranteedRewardFieldNumber = 2;
    /// <summary>
    /// Null means no guaranteed reward. Unlike the scalars, this field's presence is tracked, so
    /// WriteTo, CalculateSize and GetHashCode test it for null rather than for a default value.
    /// </summary>
    private global::ZalvoNix.Reward guaranteedReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ZalvoNix.Reward GuaranteedReward {
      get { return guaranteedReward_; }
      set {
        guaranteedReward_ = value;
      }
    }

    /// <summary>Field number for the "RewardGroups" field.</summary>
    public const int RewardGroupsFieldNumber = 3;
    /// <summary>
    /// Each map entry is written as its own length-delimited record under tag 26 (field 3, wire
    /// type 2). Inside the record, the key goes under tag 8 and the RewardGroup value under tag 18.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ZalvoNix.RewardGroup>.Codec _map_rewardGroups_codec
        = new pbc::MapField<uint, global::ZalvoNix.RewardGroup>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.RewardGroup.Parser), 26);
    private readonly pbc::MapField<uint, global::ZalvoNix.RewardGroup> rewardGroups_ = new pbc::MapField<uint, global::ZalvoNix.RewardGroup>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ZalvoNix.RewardGroup> RewardGroups {
      get { return rewardGroups_; }
    }

    /// <summary>Field number for the "Rolls" field.</summary>
    public const int RollsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2. Each RollGroupCount is written as a separate
    /// length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalvoNix.RollGroupCount> _repeated_rolls_codec
        = pb::FieldCodec.ForMessage(34, global::ZalvoNix.RollGroupCount.Parser);
    private readonly pbc::RepeatedField<global::ZalvoNix.RollGroupCount> rolls_ = new pbc::RepeatedField<global::ZalvoNix.RollGroupCount>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ZalvoNix.RollGroupCount> Rolls {
      get { return rolls_; }
    }

    /// <summary>Field number for the "UIDataID" field.</summary>
    public const int UIDataIDFieldNumber = 5;
    /// <summary>
    /// Starts as the empty string, and the setter rejects null, so the UIDataID.Length checks
    /// elsewhere never meet null.
    /// </summary>
    private string uIDataID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UIDataID {
      get { return uIDataID_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null and otherwise
        // returns the value unchanged.
        uIDataID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChestType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChestType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ExtraAdsRollsCount != other.ExtraAdsRollsCount) return false;
      // object.Equals handles the cases where one or both rewards are null before it calls
      // Reward's own Equals.
      if (!object.Equals(GuaranteedReward, other.GuaranteedReward)) return false;
      if (!RewardGroups.Equals(other.RewardGroups)) return false;
      if(!rolls_.Equals(other.rolls_)) return false;
      if (UIDataID != other.UIDataID) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ExtraAdsRollsCount != 0) hash ^= ExtraAdsRollsCount.GetHashCode();
      if (guaranteedReward_ != null) hash ^= GuaranteedReward.GetHashCode();
      // The collections are always mixed in, even when empty, because their hash codes come from
      // their contents.
      hash ^= RewardGroups.GetHashCode();
      hash ^= rolls_.GetHashCode();
      if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ExtraAdsRollsCount != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ExtraAdsRollsCount);
      }
      // An absent reward writes nothing. A present but empty reward still writes tag 18 with a
      // zero length, so the reader rebuilds an empty Reward rather than null.
      if (guaranteedReward_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(GuaranteedReward);
      }
      // The codecs write one tagged record per map entry or list element. An empty collection
      // writes nothing.
      rewardGroups_.WriteTo(output, _map_rewardGroups_codec);
      rolls_.WriteTo(output, _repeated_rolls_codec);
      if (UIDataID.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(UIDataID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ExtraAdsRollsCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ExtraAdsRollsCount);
      }
      if (guaranteedReward_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body, so
        // only the one tag byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuaranteedReward);
      }
      size += rewardGroups_.CalculateSize(_map_rewardGroups_codec);
      size += rolls_.CalculateSize(_repeated_rolls_codec);
      if (UIDataID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChestType other) {
      if (other == null) {
        return;
      }
      if (other.ExtraAdsRollsCount != 0) {
        ExtraAdsRollsCount = other.ExtraAdsRollsCount;
      }
      if (other.guaranteedReward_ != null) {
        // The reward is merged field by field into any existing instance rather than replaced. A
        // new empty Reward is created first when this message has none.
        if (guaranteedReward_ == null) {
          guaranteedReward_ = new global::ZalvoNix.Reward();
        }
        GuaranteedReward.MergeFrom(other.GuaranteedReward);
      }
      // Entries from other's map and list are added to this message's own collections. The list
      // grows by appending other's elements after the existing ones.
      rewardGroups_.Add(other.rewardGroups_);
      rolls_.Add(other.rolls_);
      // An empty UIDataID in other counts as unset, so it never clears a value already held here.
      if (other.UIDataID.Length != 0) {
        UIDataID = other.UIDataID;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ExtraAdsRollsCount = input.ReadUInt32();
            break;
          }
          // A repeated occurrence of field 2 merges into the reward already read, the same rule
          // that MergeFrom(ChestType) follows.
          case 18: {
            if (guaranteedReward_ == null) {
              guaranteedReward_ = new global::ZalvoNix.Reward();
            }
            input.ReadMessage(guaranteedReward_);
            break;
          }
          case 26: {
            // Each tag-26 record carries one map entry, so this case runs once per entry in the
            // stream.
            rewardGroups_.AddEntriesFrom(input, _map_rewardGroups_codec);
            break;
          }
          case 34: {
            // Appends the RollGroupCount read from this record to rolls_, so the list keeps the
            // order in which elements were read.
            rolls_.AddEntriesFrom(input, _repeated_rolls_codec);
            break;
          }
          case 42: {
            // ReadString decodes the length-delimited bytes as UTF-8.
            UIDataID = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ConfigChestTypes : pb::IMessage<ConfigChestTypes>
  {
    private static readonly pb::MessageParser<ConfigChestTypes> _parser = new pb::MessageParser<ConfigChestTypes>(() => new ConfigChestTypes());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigChestTypes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Slot 4 of ConfigChestTypesReflection's file descriptor.
      get { return global::ZalvoNix.ConfigChestTypesReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigChestTypes() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigChestTypes(ConfigChestTypes other) : this() {
      // Both maps are replaced by clones, so the copy does not share map instances with other.
      chestTypes_ = other.chestTypes_.Clone();
      rewardGroupTypes_ = other.rewardGroupTypes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigChestTypes Clone() {
      return new ConfigChestTypes(this);
    }

    /// <summary>Field number for the "chestTypes" field.</summary>
    public const int ChestTypesFieldNumber = 1;
    /// <summary>
    /// The chestTypes map is stored under field 1 with tag 10 (1 shifted left by 3, OR wire type
    /// 2). Each entry holds a uint key and a ChestType value.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ZalvoNix.ChestType>.Codec _map_chestTypes_codec
        = new pbc::MapField<uint, global::ZalvoNix.ChestType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.ChestType.Parser), 10);
    private readonly pbc::MapField<uint, global::ZalvoNix.ChestType> chestTypes_ = new pbc::MapField<uint, global::ZalvoNix.ChestType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ZalvoNix.ChestType> ChestTypes {
      get { return chestTypes_; }
    }

    /// <summary>Field number for the "rewardGroupTypes" field.</summary>
    public const int RewardGroupTypesFieldNumber = 2;
    /// <summary>
    /// The rewardGroupTypes map is stored under tag 18, field 2. The inner key and value tags, 8
    /// and 18, are scoped to each entry record, so they do not clash with this outer tag 18.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ZalvoNix.RewardGroupType>.Codec _map_rewardGroupTypes_codec
        = new pbc::MapField<uint, global::ZalvoNix.RewardGroupType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.RewardGroupType.Parser), 18);
    private readonly pbc::MapField<uint, global::ZalvoNix.RewardGroupType> rewardGroupTypes_ = new pbc::MapField<uint, global::ZalvoNix.RewardGroupType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ZalvoNix.RewardGroupType> RewardGroupTypes {
      get { return rewardGroupTypes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigChestTypes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigChestTypes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!ChestTypes.Equals(other.ChestTypes)) return false;
      if (!RewardGroupTypes.Equals(other.RewardGroupTypes)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Both maps are always mixed into the hash, whether or not they are empty.
      hash ^= ChestTypes.GetHashCode();
      hash ^= RewardGroupTypes.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes all chestTypes entries first, then all rewardGroupTypes entries, in field-number
      // order.
      chestTypes_.WriteTo(output, _map_chestTypes_codec);
      rewardGroupTypes_.WriteTo(output, _map_rewardGroupTypes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += chestTypes_.CalculateSize(_map_chestTypes_codec);
      size += rewardGroupTypes_.CalculateSize(_map_rewardGroupTypes_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigChestTypes other) {
      if (other == null) {
        return;
      }
      // Merging adds other's entries to both maps; no field of this message is cleared.
      chestTypes_.Add(other.chestTypes_);
      rewardGroupTypes_.Add(other.rewardGroupTypes_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // One map entry is read per tag-10 record, and the same holds for tag 18 below.
            chestTypes_.AddEntriesFrom(input, _map_chestTypes_codec);
            break;
          }
          case 18: {
            rewardGroupTypes_.AddEntriesFrom(input, _map_rewardGroupTypes_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
