/*
 * Defines a chest configuration schema as five protobuf messages plus the file descriptor that
 * describes them. ConfigChestTypes is the root: it holds two maps with unsigned keys, one to
 * ChestType values and one to RewardGroupType values. A ChestType carries ExtraAdsRollsCount, an
 * optional GuaranteedReward, a map of RewardGroup values (each holding a Likelihood), a list of
 * RollGroupCount pairs and a UIDataID string. A RewardGroupType carries a UIDataID and a list of
 * Reward lots. ConfigChestTypesReflection builds the descriptor once on first use, and every
 * message reads its own descriptor from it by position. Each type parses through
 * MergeFrom(CodedInputStream), writes through WriteTo and sizes itself through CalculateSize, and
 * these three must stay in step.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

  public static class ConfigChestTypesReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The static constructor runs once, before Descriptor is first read. It concatenates the
    /// base64 chunks and decodes them into the serialized descriptor bytes.
    /// </summary>
    static ConfigChestTypesReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhjb25maWdfY2hlc3RfdHlwZXMucHJvdG8SC2NvbmZpZ19nYW1lGjZnaXRo",
            "dWIuY29tL213aXRrb3cvZ28tcHJvdG8tdmFsaWRhdG9ycy92YWxpZGF0b3Iu",
            "cHJvdG8aE2NvbmZpZ19yZXdhcmQucHJvdG8iRgoPUmV3YXJkR3JvdXBUeXBl",
            "EhAKCFVJRGF0YUlEGAEgASgJEiEKBExvdHMYAiADKAsyEy5jb25maWdfZ2Ft",
            "ZS5SZXdhcmQiKQoLUmV3YXJkR3JvdXASGgoKTGlrZWxpaG9vZBgBIAEoDUIG",
            "4t8fAhAAIlEKDlJvbGxHcm91cENvdW50EiQKFFN0YXJ0RnJvbUdyb3VwVHlw",
            "ZUlEGAEgASgNQgbi3x8CEAASGQoJUm9sbENvdW50GAIgASgNQgbi3x8CEAAi",
            "swIKCUNoZXN0VHlwZRIiChJFeHRyYUFkc1JvbGxzQ291bnQYASABKA1CBuLf",
            "HwIQABItChBHdWFyYW50ZWVkUmV3YXJkGAIgASgLMhMuY29uZmlnX2dhbWUu",
            "UmV3YXJkEj4KDFJld2FyZEdyb3VwcxgDIAMoCzIoLmNvbmZpZ19nYW1lLkNo",
            "ZXN0VHlwZS5SZXdhcmRHcm91cHNFbnRyeRIyCgVSb2xscxgEIAMoCzIbLmNv",
            "bmZpZ19nYW1lLlJvbGxHcm91cENvdW50Qgbi3x8CYAESEAoIVUlEYXRhSUQY",
            "BSABKAkaTQoRUmV3YXJkR3JvdXBzRW50cnkSCwoDa2V5GAEgASgNEicKBXZh",
            "bHVlGAIgASgLMhguY29uZmlnX2dhbWUuUmV3YXJkR3JvdXA6AjgBIsYCChBD",
            "b25maWdDaGVzdFR5cGVzEkEKCkNoZXN0VHlwZXMYASADKAsyLS5jb25maWdf",
            "Z2FtZS5Db25maWdDaGVzdFR5cGVzLkNoZXN0VHlwZXNFbnRyeRJNChBSZXdh",
            "cmRHcm91cFR5cGVzGAIgAygLMjMuY29uZmlnX2dhbWUuQ29uZmlnQ2hlc3RU",
            "eXBlcy5SZXdhcmRHcm91cFR5cGVzRW50cnkaSQoPQ2hlc3RUeXBlc0VudHJ5",
            "EgsKA2tleRgBIAEoDRIlCgV2YWx1ZRgCIAEoCzIWLmNvbmZpZ19nYW1lLkNo",
            "ZXN0VHlwZToCOAEaVQoVUmV3YXJkR3JvdXBUeXBlc0VudHJ5EgsKA2tleRgB",
            "IAEoDRIrCgV2YWx1ZRgCIAEoCzIcLmNvbmZpZ19nYW1lLlJld2FyZEdyb3Vw",
            "VHlwZToCOAFCD6oCDE1TQ29uZmlnR2FtZWIGcHJvdG8z"));
      // The five CLR type entries must follow the message order in the data, because
      // RewardGroupType through ConfigChestTypes read MessageTypes[0] through MessageTypes[4].
      // Each null inside a nested array stands for a map entry type: one for ChestType's
      // RewardGroups and two for ConfigChestTypes' maps. The messages without maps pass null
      // instead of an array.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, global::ZalvoNix.ConfigRewardReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.RewardGroupType), global::ZalvoNix.RewardGroupType.Parser, new[]{ "UIDataID", "Lots" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.RewardGroup), global::ZalvoNix.RewardGroup.Parser, new[]{ "Likelihood" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.RollGroupCount), global::ZalvoNix.RollGroupCount.Parser, new[]{ "StartFromGroupTypeID", "RollCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ChestType), global::ZalvoNix.ChestType.Parser, new[]{ "ExtraAdsRollsCount", "GuaranteedReward", "RewardGroups", "Rolls", "UIDataID" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigChestTypes), global::ZalvoNix.ConfigChestTypes.Parser, new[]{ "ChestTypes", "RewardGroupTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, null, })
          }));
    }
    #endregion

  }

  #region Messages
  /// <summary>
  /// Message pairing a string ID with a list of Reward messages. Both default to empty, and an
  /// empty list writes nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class RewardGroupType : pb::IMessage<RewardGroupType> {
    private static readonly pb::MessageParser<RewardGroupType> _parser = new pb::MessageParser<RewardGroupType>(() => new RewardGroupType());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RewardGroupType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ZalvoNix.ConfigChestTypesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardGroupType() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardGroupType(RewardGroupType other) : this() {
      uIDataID_ = other.uIDataID_;
      // The list is cloned rather than shared, so adding or removing lots on the copy leaves the
      // original list as it was.
      lots_ = other.lots_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardGroupType Clone() {
      return new RewardGroupType(this);
    }

    /// <summary>Field number for the "UIDataID" field.</summary>
    public const int UIDataIDFieldNumber = 1;
    private string uIDataID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UIDataID {
      get { return uIDataID_; }
      set {
        // A null value throws an exception. The empty string counts as unset and is not written.
        uIDataID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Lots" field.</summary>
    public const int LotsFieldNumber = 2;
    /// <summary>
    /// Each Reward in the list is written under its own tag 18 (field 2, length-delimited: 2
    /// &lt;&lt; 3 | 2) followed by a length prefix, because message lists are never packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalvoNix.Reward> _repeated_lots_codec
        = pb::FieldCodec.ForMessage(18, global::ZalvoNix.Reward.Parser);
    /// <summary>
    /// Because the field is readonly, the list instance is fixed for the life of the message;
    /// callers change its contents through Lots.
    /// </summary>
    private readonly pbc::RepeatedField<global::ZalvoNix.Reward> lots_ = new pbc::RepeatedField<global::ZalvoNix.Reward>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ZalvoNix.Reward> Lots {
      get { return lots_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RewardGroupType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RewardGroupType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UIDataID != other.UIDataID) return false;
      // RepeatedField equality compares element by element in order, so the same rewards in a
      // different order make the messages unequal.
      if(!lots_.Equals(other.lots_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
      // The list is mixed into the hash even when it is empty, unlike the ID, which is skipped
      // when empty.
      hash ^= lots_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UIDataID.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UIDataID);
      }
      // Writes one tag-plus-message record per element after the ID, so fields go out in number
      // order. An empty list writes nothing.
      lots_.WriteTo(output, _repeated_lots_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UIDataID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
      }
      // Adds the tag, length prefix and body of every element. For example, two rewards of 3 bytes
      // each give 2 × (1 + 1 + 3) = 10.
      size += lots_.CalculateSize(_repeated_lots_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RewardGroupType other) {
      if (other == null) {
        return;
      }
      if (other.UIDataID.Length != 0) {
        UIDataID = other.UIDataID;
      }
      // The lists are concatenated: other's lots are appended after the existing ones instead of
      // replacing them.
      lots_.Add(other.lots_);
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
            UIDataID = input.ReadString();
            break;
          }
          case 18: {
            // Each tag-18 record adds one element, so lots accumulate in input order.
            lots_.AddEntriesFrom(input, _repeated_lots_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with one unsigned Likelihood. Zero is the unset default, so a RewardGroup with
  /// Likelihood 0 encodes to zero bytes and equals a fresh instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class RewardGroup : pb::IMessage<RewardGroup> {
    private static readonly pb::MessageParser<RewardGroup> _parser = new pb::MessageParser<RewardGroup>(() => new RewardGroup());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RewardGroup> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ZalvoNix.ConfigChestTypesReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardGroup() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardGroup(RewardGroup other) : this() {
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
      // A zero Likelihood leaves the hash at 1, the same as a fresh instance.
      if (Likelihood != 0) hash ^= Likelihood.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Likelihood != 0) {
        // Tag 8 is field 1 as a varint: 1 << 3 | 0.
        output.WriteRawTag(8);
        output.WriteUInt32(Likelihood);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Likelihood != 0) {
        // For example, Likelihood 50 fits in one varint byte, giving 1 + 1 = 2 bytes, while 200
        // needs two varint bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Likelihood);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RewardGroup other) {
      if (other == null) {
        return;
      }
      // A zero Likelihood in other never overwrites the current value, because proto3 treats zero
      // as unset.
      if (other.Likelihood != 0) {
        Likelihood = other.Likelihood;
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
            // If Likelihood appears more than once in the input, the later value overwrites the
            // earlier one.
            Likelihood = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message holding two unsigned values, StartFromGroupTypeID and RollCount. Each treats zero as
  /// unset, so the two are written, merged and hashed independently.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class RollGroupCount : pb::IMessage<RollGroupCount> {
    private static readonly pb::MessageParser<RollGroupCount> _parser = new pb::MessageParser<RollGroupCount>(() => new RollGroupCount());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RollGroupCount> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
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
      // Because uint hashes to its own value, equal field values cancel out. StartFromGroupTypeID
      // 5 with RollCount 5 gives 1 ^ 5 ^ 5 = 1, the same hash as a default instance, although
      // Equals still tells the two apart.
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
        // Tags 8 and 16 are fields 1 and 2 with the varint wire type, so each needs one tag byte.
        output.WriteRawTag(8);
        output.WriteUInt32(StartFromGroupTypeID);
      }
      if (RollCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(RollCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartFromGroupTypeID != 0) {
        // For example, StartFromGroupTypeID 3 costs 1 + 1 bytes and RollCount 1000 costs 1 + 2
        // bytes, for a total of 5.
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
      // Each value is copied only when it is non-zero in other, so merging a partial message keeps
      // the values it leaves unset.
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
      // ReadTag returns 0 at the end of the input. Either field can appear in any order, and the
      // last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            StartFromGroupTypeID = input.ReadUInt32();
            break;
          }
          case 16: {
            RollCount = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message combining ExtraAdsRollsCount, an optional GuaranteedReward, a map from unsigned keys
  /// to RewardGroup values, a list of RollGroupCount values and a UIDataID string. GuaranteedReward
  /// is the only field that can be null; the map and list exist from construction and are edited in
  /// place.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ChestType : pb::IMessage<ChestType> {
    private static readonly pb::MessageParser<ChestType> _parser = new pb::MessageParser<ChestType>(() => new ChestType());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChestType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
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
      // GuaranteedReward is copied through its own Clone so the two messages never share it; null
      // stays null.
      GuaranteedReward = other.guaranteedReward_ != null ? other.GuaranteedReward.Clone() : null;
      // The map and list are cloned rather than shared, so adding or removing entries on either
      // message does not affect the other.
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
    private global::ZalvoNix.Reward guaranteedReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ZalvoNix.Reward GuaranteedReward {
      get { return guaranteedReward_; }
      set {
        // Null is accepted and means the reward is absent. WriteTo, CalculateSize, GetHashCode and
        // MergeFrom all test guaranteedReward_ for null.
        guaranteedReward_ = value;
      }
    }

    /// <summary>Field number for the "RewardGroups" field.</summary>
    public const int RewardGroupsFieldNumber = 3;
    /// <summary>
    /// Entry codec for RewardGroups: key tag 8 and value tag 18 inside each entry, and tag 26
    /// (field 3, 3 &lt;&lt; 3 | 2) written before every entry.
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
    /// Each RollGroupCount is written under tag 34 (field 4, length-delimited: 4 &lt;&lt; 3 | 2)
    /// followed by its own length prefix.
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
    private string uIDataID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UIDataID {
      get { return uIDataID_; }
      set {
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
      // object.Equals counts two null rewards as equal and a null against a non-null as unequal.
      // Otherwise it calls Reward's Equals.
      if (!object.Equals(GuaranteedReward, other.GuaranteedReward)) return false;
      // Map equality compares entries by key regardless of insertion order, whereas the Rolls
      // comparison on the next line depends on element order.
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
      // The map and list are XOR-ed into the hash even when empty, while the scalar, reward and
      // string fields count only when set.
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
      // Fields are written in field-number order, 1 through 5. The map and list write nothing when
      // they are empty.
      if (ExtraAdsRollsCount != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ExtraAdsRollsCount);
      }
      if (guaranteedReward_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(GuaranteedReward);
      }
      // Each RewardGroups entry is written as tag 26, a length, and then the key and value as a
      // nested message.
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
      // CalculateSize must account for exactly what WriteTo emits, because its result becomes the
      // length prefix whenever this ChestType is written as a nested message, such as a
      // ConfigChestTypes map value.
      if (ExtraAdsRollsCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ExtraAdsRollsCount);
      }
      if (guaranteedReward_ != null) {
        // ComputeMessageSize counts the nested message's length prefix along with its body.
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
      // If other has a GuaranteedReward, it is merged into this one. When this message has none,
      // an empty one is created first.
      if (other.guaranteedReward_ != null) {
        if (guaranteedReward_ == null) {
          GuaranteedReward = new global::ZalvoNix.Reward();
        }
        GuaranteedReward.MergeFrom(other.GuaranteedReward);
      }
      // Other's map entries are added as whole key-value pairs, and its roll entries are appended
      // after the existing ones.
      rewardGroups_.Add(other.rewardGroups_);
      rolls_.Add(other.rolls_);
      if (other.UIDataID.Length != 0) {
        UIDataID = other.UIDataID;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop accepts fields in any order and any number of times, and stops when ReadTag
      // returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ExtraAdsRollsCount = input.ReadUInt32();
            break;
          }
          case 18: {
            // Several tag-18 records all merge into one GuaranteedReward, which is created when
            // the first one arrives.
            if (guaranteedReward_ == null) {
              GuaranteedReward = new global::ZalvoNix.Reward();
            }
            input.ReadMessage(GuaranteedReward);
            break;
          }
          case 26: {
            // Each tag-26 record carries one RewardGroups entry.
            rewardGroups_.AddEntriesFrom(input, _map_rewardGroups_codec);
            break;
          }
          case 34: {
            // Each tag-34 record appends one RollGroupCount, keeping input order.
            rolls_.AddEntriesFrom(input, _repeated_rolls_codec);
            break;
          }
          case 42: {
            // If UIDataID appears more than once, the last string read wins.
            UIDataID = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Root message of this schema, holding two maps with unsigned keys: ChestTypes to ChestType and
  /// RewardGroupTypes to RewardGroupType. Neither map is ever null, and empty maps write nothing,
  /// so a fresh instance encodes to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ConfigChestTypes : pb::IMessage<ConfigChestTypes> {
    private static readonly pb::MessageParser<ConfigChestTypes> _parser = new pb::MessageParser<ConfigChestTypes>(() => new ConfigChestTypes());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigChestTypes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is the fifth message type, matching the fifth CLR type entry in
      // ConfigChestTypesReflection.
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
      // Both maps are cloned, so the copy's entries can be added or removed without changing the
      // original.
      chestTypes_ = other.chestTypes_.Clone();
      rewardGroupTypes_ = other.rewardGroupTypes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigChestTypes Clone() {
      return new ConfigChestTypes(this);
    }

    /// <summary>Field number for the "ChestTypes" field.</summary>
    public const int ChestTypesFieldNumber = 1;
    /// <summary>
    /// Entry codec for ChestTypes: key tag 8 and value tag 18 within each entry, and tag 10 (field
    /// 1, length-delimited) before every entry.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ZalvoNix.ChestType>.Codec _map_chestTypes_codec
        = new pbc::MapField<uint, global::ZalvoNix.ChestType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.ChestType.Parser), 10);
    private readonly pbc::MapField<uint, global::ZalvoNix.ChestType> chestTypes_ = new pbc::MapField<uint, global::ZalvoNix.ChestType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ZalvoNix.ChestType> ChestTypes {
      get { return chestTypes_; }
    }

    /// <summary>Field number for the "RewardGroupTypes" field.</summary>
    public const int RewardGroupTypesFieldNumber = 2;
    /// <summary>
    /// Entry codec for RewardGroupTypes. It differs from the ChestTypes codec only in the value
    /// parser and the outer tag, 18 (field 2, 2 &lt;&lt; 3 | 2).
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
      // Maps are compared one after the other, and the first map that differs returns false.
      if (!ChestTypes.Equals(other.ChestTypes)) return false;
      if (!RewardGroupTypes.Equals(other.RewardGroupTypes)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Both maps are XOR-ed into the hash unconditionally, even when empty.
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
      // All ChestTypes entries are written before any RewardGroupTypes entries, following
      // field-number order.
      chestTypes_.WriteTo(output, _map_chestTypes_codec);
      rewardGroupTypes_.WriteTo(output, _map_rewardGroupTypes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The total is the sum of both maps' encoded sizes, including each entry's tag and length
      // bytes.
      size += chestTypes_.CalculateSize(_map_chestTypes_codec);
      size += rewardGroupTypes_.CalculateSize(_map_rewardGroupTypes_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigChestTypes other) {
      if (other == null) {
        return;
      }
      // Other's entries in both maps are added as whole key-value pairs; values are not merged
      // field by field.
      chestTypes_.Add(other.chestTypes_);
      rewardGroupTypes_.Add(other.rewardGroupTypes_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Tags 10 and 18 route entries to ChestTypes and RewardGroupTypes. Any other tag is
        // skipped, so unknown fields are dropped.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 record holds one ChestTypes entry, and each tag-18 record below holds
            // one RewardGroupTypes entry.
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
