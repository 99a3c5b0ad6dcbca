/*
 * Defines three protobuf messages that nest into one table. ConfigEqsTypes maps unsigned keys to
 * EqsType records, and each EqsType holds a list of EqsEffects pairs, a list of unit type IDs and
 * a UI data ID string. Each class takes its descriptor by index from ConfigEqsTypesReflection,
 * which registers the same three types in the same order. Parsing runs top-down: the map codec
 * calls EqsType.Parser for each value, and EqsType's repeated codec calls EqsEffects.Parser for
 * each element, each filling a fresh instance through MergeFrom(CodedInputStream). Serialization
 * runs the same way, with CalculateSize and WriteTo sharing tags and skipping default values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {
#region Messages
/// <summary>
/// A pair of unsigned numbers under fields 1 and 2, both plain varints. A value of 0 is the default
/// and is never written.
/// </summary>
public sealed class EqsEffects : pb::IMessage<EqsEffects>
{
  private static readonly pb::MessageParser<EqsEffects> _parser = new pb::MessageParser<EqsEffects>(() => new EqsEffects());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<EqsEffects> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::ZalvoNix.ConfigEqsTypesReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EqsEffects() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EqsEffects(EqsEffects other) : this() {
    // There are only value fields, so a field-by-field copy is already a full independent copy.
    attrType_ = other.attrType_;
    gradeID_ = other.gradeID_;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EqsEffects Clone() {
    return new EqsEffects(this);
  }

  public const int AttrTypeFieldNumber = 1;
  private uint attrType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint AttrType {
    get { return attrType_; }
    set {
      attrType_ = value;
    }
  }

  public const int GradeIDFieldNumber = 2;
  private uint gradeID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint GradeID {
    get { return gradeID_; }
    set {
      gradeID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as EqsEffects);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(EqsEffects other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AttrType != other.AttrType) return false;
    if (GradeID != other.GradeID) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Zero fields are skipped, so an instance with both fields 0 hashes to 1, the same as any new
    // instance it also equals.
    if (AttrType != 0) hash ^= AttrType.GetHashCode();
    if (GradeID != 0) hash ^= GradeID.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with wire type 0, varint: (1 << 3) | 0; GradeID uses 16 for field 2.
    // Writing nothing for 0 still round-trips, because a missing field reads back as 0.
    if (AttrType != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(AttrType);
    }
    if (GradeID != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(GradeID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (AttrType != 0) {
      // One tag byte plus the varint length: AttrType 300 takes 2 varint bytes and GradeID 5 takes
      // 1, so the message totals (1 + 2) + (1 + 1) = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AttrType);
    }
    if (GradeID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GradeID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(EqsEffects other) {
    if (other == null) {
      return;
    }
    // Only non-zero values overwrite. Merging {AttrType 0, GradeID 7} into {AttrType 3, GradeID 1}
    // gives {AttrType 3, GradeID 7}, so a merge cannot reset a field to 0.
    if (other.AttrType != 0) {
      AttrType = other.AttrType;
    }
    if (other.GradeID != 0) {
      GradeID = other.GradeID;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // A field number sent with a wire type other than varint produces a different tag and is
          // skipped here instead of being misread.
          input.SkipLastField();
          break;
        // If the same field appears twice in the input, the later value replaces the earlier one.
        case 8: {
          AttrType = input.ReadUInt32();
          break;
        }
        case 16: {
          GradeID = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Holds a repeated EqsEffects list (field 1), a repeated unsigned ID list (field 2) and a string
/// (field 3). ConsumableType uses the same layout.
/// </summary>
public sealed class EqsType : pb::IMessage<EqsType>
{
  private static readonly pb::MessageParser<EqsType> _parser = new pb::MessageParser<EqsType>(() => new EqsType());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<EqsType> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 matches EqsType's place as the second message in the descriptor and in the type list
    // that ConfigEqsTypesReflection registers.
    get { return global::ZalvoNix.ConfigEqsTypesReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EqsType() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EqsType(EqsType other) : this() {
    // The lists are cloned, and their EqsEffects elements with them, so the copy can be edited
    // without touching the source.
    eqsEffects_ = other.eqsEffects_.Clone();
    unitTypeIDs_ = other.unitTypeIDs_.Clone();
    uIDataID_ = other.uIDataID_;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EqsType Clone() {
    return new EqsType(this);
  }

  public const int EqsEffectsFieldNumber = 1;
  /// <summary>
  /// Tag 10 makes the codec frame each EqsEffects element under field 1 as a length-prefixed
  /// submessage, and the parser builds one instance per element.
  /// </summary>
  private static readonly pb::FieldCodec<global::ZalvoNix.EqsEffects> _repeated_eqsEffects_codec
      = pb::FieldCodec.ForMessage(10, global::ZalvoNix.EqsEffects.Parser);
  private readonly pbc::RepeatedField<global::ZalvoNix.EqsEffects> eqsEffects_ = new pbc::RepeatedField<global::ZalvoNix.EqsEffects>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ZalvoNix.EqsEffects> EqsEffects {
    get { return eqsEffects_; }
  }

  public const int UnitTypeIDsFieldNumber = 2;
  /// <summary>
  /// Packed encoding under tag 18: one tag and one length cover the whole list, so IDs [5, 6, 7]
  /// take 1 + 1 + 3 = 5 bytes. An empty list writes nothing.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_unitTypeIDs_codec
      = pb::FieldCodec.ForUInt32(18);
  private readonly pbc::RepeatedField<uint> unitTypeIDs_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> UnitTypeIDs {
    get { return unitTypeIDs_; }
  }

  public const int UIDataIDFieldNumber = 3;
  private string uIDataID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UIDataID {
    get { return uIDataID_; }
    set {
      // CheckNotNull throws ArgumentNullException for null. This keeps the field non-null, so
      // Equals, GetHashCode, WriteTo and CalculateSize can read Length directly.
      uIDataID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as EqsType);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(EqsType other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Order matters: the lists compare position by position, and the effects compare with
    // EqsEffects.Equals, by AttrType and GradeID values rather than by reference.
    if(!eqsEffects_.Equals(other.eqsEffects_)) return false;
    if(!unitTypeIDs_.Equals(other.unitTypeIDs_)) return false;
    if (UIDataID != other.UIDataID) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= eqsEffects_.GetHashCode();
    hash ^= unitTypeIDs_.GetHashCode();
    // RepeatedField.GetHashCode combines the element hashes, so equal objects give equal hashes,
    // in line with Equals.
    if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    eqsEffects_.WriteTo(output, _repeated_eqsEffects_codec);
    unitTypeIDs_.WriteTo(output, _repeated_unitTypeIDs_codec);
    // Fields go out in number order 1, 2, 3. CalculateSize must add exactly the same parts, or the
    // length prefix an enclosing map entry writes will not match these bytes.
    if (UIDataID.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(UIDataID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += eqsEffects_.CalculateSize(_repeated_eqsEffects_codec);
    size += unitTypeIDs_.CalculateSize(_repeated_unitTypeIDs_codec);
    // One tag byte plus ComputeStringSize, which counts the length varint and the UTF-8 bytes. A
    // 130-byte string needs a 2-byte length, giving 1 + 2 + 130 = 133.
    if (UIDataID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(EqsType other) {
    if (other == null) {
      return;
    }
    // The other object's elements are appended after the current ones, and the appended EqsEffects
    // are shared with the source, not cloned.
    eqsEffects_.Add(other.eqsEffects_);
    unitTypeIDs_.Add(other.unitTypeIDs_);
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
        case 10: {
          eqsEffects_.AddEntriesFrom(input, _repeated_eqsEffects_codec);
          break;
        }
        // 16 is field 2 as single varints and 18 is the packed form. Both are accepted, and mixed
        // runs all append to the same list in arrival order.
        case 18:
        case 16: {
          unitTypeIDs_.AddEntriesFrom(input, _repeated_unitTypeIDs_codec);
          break;
        }
        case 26: {
          // The last value wins if field 3 repeats in the input.
          UIDataID = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// The outermost table; its only field is a map keyed by unsigned integer.
/// </summary>
public sealed class ConfigEqsTypes : pb::IMessage<ConfigEqsTypes>
{
  private static readonly pb::MessageParser<ConfigEqsTypes> _parser = new pb::MessageParser<ConfigEqsTypes>(() => new ConfigEqsTypes());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ConfigEqsTypes> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 is the third message in the descriptor. The map's entry message is nested under it
    // rather than counted at the top level.
    get { return global::ZalvoNix.ConfigEqsTypesReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigEqsTypes() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigEqsTypes(ConfigEqsTypes other) : this() {
    eqsTypes_ = other.eqsTypes_.Clone();
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigEqsTypes Clone() {
    return new ConfigEqsTypes(this);
  }

  public const int EqsTypesFieldNumber = 1;
  /// <summary>
  /// Map entries go out under tag 10, each a small message with the key under tag 8 and the EqsType
  /// value under tag 18. The value is parsed with EqsType.Parser.
  /// </summary>
  private static readonly pbc::MapField<uint, global::ZalvoNix.EqsType>.Codec _map_eqsTypes_codec
      = new pbc::MapField<uint, global::ZalvoNix.EqsType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.EqsType.Parser), 10);
  private readonly pbc::MapField<uint, global::ZalvoNix.EqsType> eqsTypes_ = new pbc::MapField<uint, global::ZalvoNix.EqsType>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::MapField<uint, global::ZalvoNix.EqsType> EqsTypes {
    get { return eqsTypes_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ConfigEqsTypes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ConfigEqsTypes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two tables are equal when they hold the same keys with equal EqsType values, in any
    // insertion order.
    if (!EqsTypes.Equals(other.EqsTypes)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= EqsTypes.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    eqsTypes_.WriteTo(output, _map_eqsTypes_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += eqsTypes_.CalculateSize(_map_eqsTypes_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ConfigEqsTypes other) {
    if (other == null) {
      return;
    }
    // Copies the other map's entries in, sharing the EqsType values. A key already present makes
    // MapField.Add throw ArgumentException.
    eqsTypes_.Add(other.eqsTypes_);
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
          // Each tag 10 holds one key and one value, and a key repeated in the input keeps the
          // last value read.
          eqsTypes_.AddEntriesFrom(input, _map_eqsTypes_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
