/*
 * Defines protobuf messages for offer settings and for a table of those settings keyed by an
 * unsigned number. Both are registered with a descriptor that depends on the Validator descriptor.
 * OfferType carries five unsigned numbers, two strings and a repeated list of product id strings.
 * ConfigOfferTypes maps uint keys to OfferType values. Data comes in through Parser or
 * MergeFrom(CodedInputStream) and goes out through CalculateSize and WriteTo, which must agree on
 * which fields are written. Scalars and strings at their defaults are skipped, and each Descriptor
 * read first runs the reflection class's static constructor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

public static partial class ConfigOfferTypesReflection {

  #region Descriptor
  /// <summary>
  /// Null until the static constructor assigns it.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Runs once, before any Descriptor getter in the message classes reads the descriptor.
  /// </summary>
  static ConfigOfferTypesReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "Chhjb25maWdfb2ZmZXJfdHlwZXMucHJvdG8SC2NvbmZpZ19nYW1lGjZnaXRo",
            "dWIuY29tL213aXRrb3cvZ28tcHJvdG8tdmFsaWRhdG9ycy92YWxpZGF0b3Iu",
            "cHJvdG8iwAEKCU9mZmVyVHlwZRIWCg5Db29sZG93blBlcmlvZBgBIAEoDRIa",
            "CgpTaG93UGVyaW9kGAIgASgNQgbi3x8CEAASGgoKUHJvZHVjdElEcxgDIAMo",
            "CUIG4t8fAmABEhAKCEZ1bmNOYW1lGAQgASgJEhEKCVRocmVzaG9sZBgFIAEo",
            "DRIQCghQcmlvcml0eRgGIAEoDRIPCgdHcm91cElEGAcgASgJEhsKE0dyb3Vw",
            "Q29vbGRvd25QZXJpb2QYCCABKA0ioAEKEENvbmZpZ09mZmVyVHlwZXMSQQoK",
            "T2ZmZXJUeXBlcxgBIAMoCzItLmNvbmZpZ19nYW1lLkNvbmZpZ09mZmVyVHlw",
            "ZXMuT2ZmZXJUeXBlc0VudHJ5GkkKD09mZmVyVHlwZXNFbnRyeRILCgNrZXkY",
            "ASABKA0SJQoFdmFsdWUYAiABKAsyFi5jb25maWdfZ2FtZS5PZmZlclR5cGU6",
            "AjgBQg+qAgxNU0NvbmZpZ0dhbWViBnByb3RvMw=="));
    // ValidatorReflection.Descriptor is passed as a dependency, so it is built before this
    // descriptor. Index 0 is OfferType and index 1 is ConfigOfferTypes, which matches the
    // Descriptor getters. The single null nested-type slot for ConfigOfferTypes stands for its map
    // entry type, which has no class of its own.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.OfferType), global::ZalvoNix.OfferType.Parser, new[]{ "CooldownPeriod", "ShowPeriod", "ProductIDs", "FuncName", "Threshold", "Priority", "GroupID", "GroupCooldownPeriod" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigOfferTypes), global::ZalvoNix.ConfigOfferTypes.Parser, new[]{ "OfferTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
        }));
  }
  #endregion

}
#region Messages
public sealed partial class OfferType : pb::IMessage<OfferType> {
  /// <summary>
  /// A shared parser whose factory starts each parse from a new, empty OfferType.
  /// </summary>
  private static readonly pb::MessageParser<OfferType> _parser = new pb::MessageParser<OfferType>(() => new OfferType());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OfferType> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 of the registered message list.
    get { return global::ZalvoNix.ConfigOfferTypesReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OfferType() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OfferType(OfferType other) : this() {
    cooldownPeriod_ = other.cooldownPeriod_;
    showPeriod_ = other.showPeriod_;
    // The product list is cloned so the copy owns a separate list. The other fields are numbers or
    // immutable strings and are assigned directly.
    productIDs_ = other.productIDs_.Clone();
    funcName_ = other.funcName_;
    threshold_ = other.threshold_;
    priority_ = other.priority_;
    groupID_ = other.groupID_;
    groupCooldownPeriod_ = other.groupCooldownPeriod_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OfferType Clone() {
    return new OfferType(this);
  }

  public const int CooldownPeriodFieldNumber = 1;
  private uint cooldownPeriod_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CooldownPeriod {
    get { return cooldownPeriod_; }
    set {
      cooldownPeriod_ = value;
    }
  }

  public const int ShowPeriodFieldNumber = 2;
  private uint showPeriod_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ShowPeriod {
    get { return showPeriod_; }
    set {
      showPeriod_ = value;
    }
  }

  public const int ProductIDsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with the length-delimited wire type. Each string is written as its own
  /// tagged record, so three ids cost three tag bytes plus their length-prefixed sizes.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_productIDs_codec
      = pb::FieldCodec.ForString(26);
  /// <summary>
  /// Readonly and getter-only: callers edit the list's contents but never swap the list itself.
  /// </summary>
  private readonly pbc::RepeatedField<string> productIDs_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<string> ProductIDs {
    get { return productIDs_; }
  }

  public const int FuncNameFieldNumber = 4;
  /// <summary>
  /// Starts empty and the setter rejects null. The Length checks in hashing, writing and merging
  /// therefore need no null test.
  /// </summary>
  private string funcName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string FuncName {
    get { return funcName_; }
    set {
      funcName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ThresholdFieldNumber = 5;
  private uint threshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Threshold {
    get { return threshold_; }
    set {
      threshold_ = value;
    }
  }

  public const int PriorityFieldNumber = 6;
  private uint priority_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Priority {
    get { return priority_; }
    set {
      priority_ = value;
    }
  }

  public const int GroupIDFieldNumber = 7;
  /// <summary>
  /// Follows the same rule as FuncName: never null, and empty means unset.
  /// </summary>
  private string groupID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string GroupID {
    get { return groupID_; }
    set {
      groupID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int GroupCooldownPeriodFieldNumber = 8;
  private uint groupCooldownPeriod_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint GroupCooldownPeriod {
    get { return groupCooldownPeriod_; }
    set {
      groupCooldownPeriod_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OfferType);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OfferType other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CooldownPeriod != other.CooldownPeriod) return false;
    if (ShowPeriod != other.ShowPeriod) return false;
    if(!productIDs_.Equals(other.productIDs_)) return false;
    if (FuncName != other.FuncName) return false;
    if (Threshold != other.Threshold) return false;
    if (Priority != other.Priority) return false;
    if (GroupID != other.GroupID) return false;
    if (GroupCooldownPeriod != other.GroupCooldownPeriod) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XORs the nonzero scalars, the nonempty strings and the list hash into a seed of 1. Threshold
    // 3 with Priority 4 hashes the same as Threshold 4 with Priority 3. That collision is harmless
    // because Equals makes the final decision.
    int hash = 1;
    if (CooldownPeriod != 0) hash ^= CooldownPeriod.GetHashCode();
    if (ShowPeriod != 0) hash ^= ShowPeriod.GetHashCode();
    hash ^= productIDs_.GetHashCode();
    if (FuncName.Length != 0) hash ^= FuncName.GetHashCode();
    if (Threshold != 0) hash ^= Threshold.GetHashCode();
    if (Priority != 0) hash ^= Priority.GetHashCode();
    if (GroupID.Length != 0) hash ^= GroupID.GetHashCode();
    if (GroupCooldownPeriod != 0) hash ^= GroupCooldownPeriod.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in field-number order and zero or empty values are omitted. Tags 8 and 16
    // are fields 1 and 2 as varints, 34 is field 4 as a string, and 40 and 48 are fields 5 and 6.
    // Tag 58 is field 7 as a string, and 64 is field 8.
    if (CooldownPeriod != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(CooldownPeriod);
    }
    if (ShowPeriod != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(ShowPeriod);
    }
    // An empty list writes nothing. Otherwise each id gets its own tag 26 and length prefix.
    productIDs_.WriteTo(output, _repeated_productIDs_codec);
    if (FuncName.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(FuncName);
    }
    if (Threshold != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(Threshold);
    }
    if (Priority != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(Priority);
    }
    if (GroupID.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(GroupID);
    }
    if (GroupCooldownPeriod != 0) {
      output.WriteRawTag(64);
      output.WriteUInt32(GroupCooldownPeriod);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must follow the same skip rules as WriteTo, or the size will not match the bytes written.
    // For example, a 5-character ASCII FuncName adds 1 tag byte, 1 length byte and 5 data bytes, 7
    // in all.
    int size = 0;
    if (CooldownPeriod != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CooldownPeriod);
    }
    if (ShowPeriod != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ShowPeriod);
    }
    // The list codec adds one tag byte plus the length-prefixed size for each id.
    size += productIDs_.CalculateSize(_repeated_productIDs_codec);
    if (FuncName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FuncName);
    }
    if (Threshold != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Threshold);
    }
    if (Priority != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Priority);
    }
    if (GroupID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupID);
    }
    if (GroupCooldownPeriod != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GroupCooldownPeriod);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OfferType other) {
    // Merging from null changes nothing.
    if (other == null) {
      return;
    }
    // Only nonzero or nonempty values overwrite. A merge cannot set a field back to its default.
    if (other.CooldownPeriod != 0) {
      CooldownPeriod = other.CooldownPeriod;
    }
    if (other.ShowPeriod != 0) {
      ShowPeriod = other.ShowPeriod;
    }
    // Appends other's ids after the existing ones and keeps any duplicates.
    productIDs_.Add(other.productIDs_);
    if (other.FuncName.Length != 0) {
      FuncName = other.FuncName;
    }
    if (other.Threshold != 0) {
      Threshold = other.Threshold;
    }
    if (other.Priority != 0) {
      Priority = other.Priority;
    }
    if (other.GroupID.Length != 0) {
      GroupID = other.GroupID;
    }
    if (other.GroupCooldownPeriod != 0) {
      GroupCooldownPeriod = other.GroupCooldownPeriod;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input and ends the loop. Unknown tags are skipped. A scalar
    // or string field that appears more than once keeps the last value read.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          CooldownPeriod = input.ReadUInt32();
          break;
        }
        case 16: {
          ShowPeriod = input.ReadUInt32();
          break;
        }
        case 26: {
          // Each tag-26 record appends one id, so ids arrive in stream order.
          productIDs_.AddEntriesFrom(input, _repeated_productIDs_codec);
          break;
        }
        case 34: {
          FuncName = input.ReadString();
          break;
        }
        case 40: {
          Threshold = input.ReadUInt32();
          break;
        }
        case 48: {
          Priority = input.ReadUInt32();
          break;
        }
        case 58: {
          GroupID = input.ReadString();
          break;
        }
        case 64: {
          GroupCooldownPeriod = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class ConfigOfferTypes : pb::IMessage<ConfigOfferTypes> {
  private static readonly pb::MessageParser<ConfigOfferTypes> _parser = new pb::MessageParser<ConfigOfferTypes>(() => new ConfigOfferTypes());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ConfigOfferTypes> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 is the second message registered by the reflection class.
    get { return global::ZalvoNix.ConfigOfferTypesReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigOfferTypes() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigOfferTypes(ConfigOfferTypes other) : this() {
    // Clone gives the copy its own map, so adding or removing keys in one message leaves the other
    // as it was.
    offerTypes_ = other.offerTypes_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigOfferTypes Clone() {
    return new ConfigOfferTypes(this);
  }

  public const int OfferTypesFieldNumber = 1;
  /// <summary>
  /// The key codec uses tag 8 (entry field 1, varint) and the value codec uses tag 18 (entry field
  /// 2, length-delimited message). The final 10 is the outer field 1 tag that each entry is written
  /// under.
  /// </summary>
  private static readonly pbc::MapField<uint, global::ZalvoNix.OfferType>.Codec _map_offerTypes_codec
      = new pbc::MapField<uint, global::ZalvoNix.OfferType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.OfferType.Parser), 10);
  /// <summary>
  /// Readonly and getter-only: callers add or remove pairs but cannot replace the map.
  /// </summary>
  private readonly pbc::MapField<uint, global::ZalvoNix.OfferType> offerTypes_ = new pbc::MapField<uint, global::ZalvoNix.OfferType>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::MapField<uint, global::ZalvoNix.OfferType> OfferTypes {
    get { return offerTypes_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ConfigOfferTypes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ConfigOfferTypes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Map equality compares the key sets and the value for each key, so insertion order does not
    // matter.
    if (!OfferTypes.Equals(other.OfferTypes)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Always mixed in, even for an empty map.
    hash ^= OfferTypes.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each key and value pair is written as one tag-10 nested entry. An empty map writes no bytes.
    offerTypes_.WriteTo(output, _map_offerTypes_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += offerTypes_.CalculateSize(_map_offerTypes_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ConfigOfferTypes other) {
    if (other == null) {
      return;
    }
    // Adds other's key and value pairs to this map.
    offerTypes_.Add(other.offerTypes_);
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
          // Each tag-10 record carries one key and value pair and adds it to the map.
          offerTypes_.AddEntriesFrom(input, _map_offerTypes_codec);
          break;
        }
      }
    }
  }
}
#endregion

}

#endregion Designer generated code
