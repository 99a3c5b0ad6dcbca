/*
 * Defines two protobuf messages and the file descriptor that describes them. AdsType holds two
 * unsigned counts, an optional nested Reward and a string ID. ConfigAdsTypes holds a map from
 * unsigned keys to AdsType values. ConfigAdsTypesReflection builds the descriptor once, on first
 * use, and each message's Descriptor property indexes into it. Parsing runs through each type's
 * MergeFrom(CodedInputStream), which dispatches on wire tags. WriteTo emits fields in field-number
 * order and leaves out default values, and CalculateSize must match WriteTo byte for byte.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

  public static class ConfigAdsTypesReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The static constructor runs once, before Descriptor is first read. It concatenates the
    /// base64 chunks and decodes them into the serialized descriptor bytes.
    /// </summary>
    static ConfigAdsTypesReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZjb25maWdfYWRzX3R5cGVzLnByb3RvEgtjb25maWdfZ2FtZRo2Z2l0aHVi",
            "LmNvbS9td2l0a293L2dvLXByb3RvLXZhbGlkYXRvcnMvdmFsaWRhdG9yLnBy",
            "b3RvGhNjb25maWdfcmV3YXJkLnByb3RvIngKB0Fkc1R5cGUSFgoOQ29vbGRv",
            "d25QZXJpb2QYASABKA0SHgoOQ291bnRQZXJQZXJpb2QYAiABKA1CBuLfHwIQ",
            "ABIjCgZSZXdhcmQYAyABKAsyEy5jb25maWdfZ2FtZS5SZXdhcmQSEAoIVUlE",
            "YXRhSUQYBCABKAkilAEKDkNvbmZpZ0Fkc1R5cGVzEjsKCEFkc1R5cGVzGAEg",
            "AygLMikuY29uZmlnX2dhbWUuQ29uZmlnQWRzVHlwZXMuQWRzVHlwZXNFbnRy",
            "eRpFCg1BZHNUeXBlc0VudHJ5EgsKA2tleRgBIAEoDRIjCgV2YWx1ZRgCIAEo",
            "CzIULmNvbmZpZ19nYW1lLkFkc1R5cGU6AjgBQg+qAgxNU0NvbmZpZ0dhbWVi",
            "BnByb3RvMw=="));
      // The dependency descriptors are passed in so that type references can be resolved, and
      // reading them initializes those reflection classes first. The CLR type entries must follow
      // the message order in the data, because AdsType reads MessageTypes[0] and ConfigAdsTypes
      // reads MessageTypes[1]. The single null nested entry stands for the map entry type of
      // AdsTypes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, global::ZalvoNix.ConfigRewardReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.AdsType), global::ZalvoNix.AdsType.Parser, new[]{ "CooldownPeriod", "CountPerPeriod", "Reward", "UIDataID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigAdsTypes), global::ZalvoNix.ConfigAdsTypes.Parser, new[]{ "AdsTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }

  #region Messages
  /// <summary>
  /// Message with four proto3 fields. Zero counts, an empty UIDataID and a null Reward are the
  /// unset defaults and are never written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class AdsType : pb::IMessage<AdsType> {
    private static readonly pb::MessageParser<AdsType> _parser = new pb::MessageParser<AdsType>(() => new AdsType());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AdsType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ZalvoNix.ConfigAdsTypesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AdsType() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AdsType(AdsType other) : this() {
      cooldownPeriod_ = other.cooldownPeriod_;
      countPerPeriod_ = other.countPerPeriod_;
      // Reward is deep-copied through its own Clone so that the copy and the original never share
      // the nested message. A null Reward stays null.
      Reward = other.reward_ != null ? other.Reward.Clone() : null;
      uIDataID_ = other.uIDataID_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AdsType Clone() {
      return new AdsType(this);
    }

    /// <summary>Field number for the "CooldownPeriod" field.</summary>
    public const int CooldownPeriodFieldNumber = 1;
    private uint cooldownPeriod_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CooldownPeriod {
      get { return cooldownPeriod_; }
      set {
        cooldownPeriod_ = value;
      }
    }

    /// <summary>Field number for the "CountPerPeriod" field.</summary>
    public const int CountPerPeriodFieldNumber = 2;
    private uint countPerPeriod_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CountPerPeriod {
      get { return countPerPeriod_; }
      set {
        countPerPeriod_ = value;
      }
    }

    /// <summary>Field number for the "Reward" field.</summary>
    public const int RewardFieldNumber = 3;
    private global::ZalvoNix.Reward reward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ZalvoNix.Reward Reward {
      get { return reward_; }
      set {
        // Unlike the string setter, this one accepts null. WriteTo, CalculateSize, GetHashCode and
        // MergeFrom all treat a null Reward as absent.
        reward_ = value;
      }
    }

    /// <summary>Field number for the "UIDataID" field.</summary>
    public const int UIDataIDFieldNumber = 4;
    private string uIDataID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UIDataID {
      get { return uIDataID_; }
      set {
        // A null value throws an exception. The empty string is the unset value and is not
        // written.
        uIDataID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AdsType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AdsType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CooldownPeriod != other.CooldownPeriod) return false;
      if (CountPerPeriod != other.CountPerPeriod) return false;
      // object.Equals counts two null rewards as equal and a null against a non-null as unequal.
      // Otherwise it calls Reward's Equals.
      if (!object.Equals(Reward, other.Reward)) return false;
      if (UIDataID != other.UIDataID) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields are mixed into the hash, so a fresh AdsType hashes to 1.
      if (CooldownPeriod != 0) hash ^= CooldownPeriod.GetHashCode();
      if (CountPerPeriod != 0) hash ^= CountPerPeriod.GetHashCode();
      if (reward_ != null) hash ^= Reward.GetHashCode();
      if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CooldownPeriod != 0) {
        // Tags combine field number and wire type as number << 3 | type. Tags 8 and 16 are fields
        // 1 and 2 as varints; 26 and 34 are fields 3 and 4 as length-delimited.
        output.WriteRawTag(8);
        output.WriteUInt32(CooldownPeriod);
      }
      if (CountPerPeriod != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(CountPerPeriod);
      }
      if (reward_ != null) {
        output.WriteRawTag(26);
        // WriteMessage writes Reward's length before its bytes, which lets the reader find where
        // the nested message ends.
        output.WriteMessage(Reward);
      }
      if (UIDataID.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(UIDataID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CooldownPeriod != 0) {
        // Each present field costs one tag byte plus its encoded value. For example,
        // CooldownPeriod 300 is a two-byte varint, so it adds 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CooldownPeriod);
      }
      if (CountPerPeriod != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CountPerPeriod);
      }
      if (reward_ != null) {
        // ComputeMessageSize includes Reward's length prefix, which matches what WriteMessage
        // emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      if (UIDataID.Length != 0) {
        // For a UIDataID of "abc", ComputeStringSize gives 1 length byte plus 3, so the field adds
        // 1 + 4 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AdsType other) {
      if (other == null) {
        return;
      }
      // Proto3 merge rules apply: a zero count in other means unset, so it never overwrites a
      // value already here.
      if (other.CooldownPeriod != 0) {
        CooldownPeriod = other.CooldownPeriod;
      }
      if (other.CountPerPeriod != 0) {
        CountPerPeriod = other.CountPerPeriod;
      }
      if (other.reward_ != null) {
        // If Reward is missing here, an empty one is created first. Other's Reward is then merged
        // into it field by field instead of replacing it.
        if (reward_ == null) {
          Reward = new global::ZalvoNix.Reward();
        }
        Reward.MergeFrom(other.Reward);
      }
      if (other.UIDataID.Length != 0) {
        UIDataID = other.UIDataID;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop reads until ReadTag returns 0 at the end of the input. A count or string that
      // appears twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and dropped, so fields this type does not know are lost on
            // re-serialization.
            input.SkipLastField();
            break;
          case 8: {
            CooldownPeriod = input.ReadUInt32();
            break;
          }
          case 16: {
            CountPerPeriod = input.ReadUInt32();
            break;
          }
          case 26: {
            // A Reward that appears more than once in the input merges into the same instance
            // instead of replacing it.
            if (reward_ == null) {
              Reward = new global::ZalvoNix.Reward();
            }
            input.ReadMessage(Reward);
            break;
          }
          case 34: {
            UIDataID = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message wrapping a single map from unsigned keys to AdsType values. The map is created with
  /// the message and has no setter, so callers edit its contents rather than replacing it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ConfigAdsTypes : pb::IMessage<ConfigAdsTypes> {
    private static readonly pb::MessageParser<ConfigAdsTypes> _parser = new pb::MessageParser<ConfigAdsTypes>(() => new ConfigAdsTypes());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigAdsTypes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ZalvoNix.ConfigAdsTypesReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigAdsTypes() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigAdsTypes(ConfigAdsTypes other) : this() {
      // The map is cloned rather than shared, so adding or removing entries on the copy leaves the
      // original's entries untouched.
      adsTypes_ = other.adsTypes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigAdsTypes Clone() {
      return new ConfigAdsTypes(this);
    }

    /// <summary>Field number for the "AdsTypes" field.</summary>
    public const int AdsTypesFieldNumber = 1;
    /// <summary>
    /// Each map entry is encoded as a nested message. Key tag 8 is field 1 as a varint, value tag
    /// 18 is field 2 as length-delimited, and 10 is the map's own tag (field 1, length-delimited),
    /// written before every entry.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ZalvoNix.AdsType>.Codec _map_adsTypes_codec
        = new pbc::MapField<uint, global::ZalvoNix.AdsType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.AdsType.Parser), 10);
    /// <summary>
    /// Because the field is readonly, this map instance lasts as long as the message and is the
    /// same object every caller gets from AdsTypes.
    /// </summary>
    private readonly pbc::MapField<uint, global::ZalvoNix.AdsType> adsTypes_ = new pbc::MapField<uint, global::ZalvoNix.AdsType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ZalvoNix.AdsType> AdsTypes {
      get { return adsTypes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigAdsTypes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigAdsTypes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Map equality compares the entries by key and value; a difference in any entry makes the
      // messages unequal.
      if (!AdsTypes.Equals(other.AdsTypes)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The map is XOR-ed into the hash even when it is empty.
      hash ^= AdsTypes.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes one tag-10 record per map entry; an empty map writes nothing.
      adsTypes_.WriteTo(output, _map_adsTypes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The size counts, for every entry, the tag byte, the entry's length prefix and its key and
      // value.
      size += adsTypes_.CalculateSize(_map_adsTypes_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigAdsTypes other) {
      if (other == null) {
        return;
      }
      // Maps are not merged field by field; other's entries are added to this map as whole
      // key-value pairs.
      adsTypes_.Add(other.adsTypes_);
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
            // Each tag-10 record holds exactly one entry, so the map grows by one entry per record
            // read.
            adsTypes_.AddEntriesFrom(input, _map_adsTypes_codec);
            break;
          }
        }
      }
    }

  }

  #endregion
}

#endregion Designer generated code
