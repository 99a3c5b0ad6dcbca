/*
 * Defines two protobuf messages. ConsumableType holds a list of EqsEffects, a list of unsigned
 * unit type IDs and a UI data ID string. ConfigConsumableTypes maps unsigned keys to
 * ConsumableType values. Each class gets its descriptor through ConfigConsumableTypesReflection
 * and pairs a static parser with static field codecs. WriteTo and CalculateSize walk the fields in
 * the same order with the same tags, so the reported size matches the bytes written. Parsing goes
 * through MergeFrom(CodedInputStream), which switches on wire tags, while MergeFrom(other)
 * combines two objects in memory. The table parses its values through ConsumableType.Parser.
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
/// Uses the same three field numbers, tags and types as EqsType, and reuses the EqsEffects message
/// for field 1.
/// </summary>
public sealed class ConsumableType : pb::IMessage<ConsumableType>
{
  /// <summary>
  /// The factory gives every parse a fresh empty instance for MergeFrom(CodedInputStream) to fill.
  /// </summary>
  private static readonly pb::MessageParser<ConsumableType> _parser = new pb::MessageParser<ConsumableType>(() => new ConsumableType());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ConsumableType> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 relies on ConsumableType being the first message declared in that descriptor;
    // ConfigConsumableTypes uses index 1.
    get { return global::ZalvoNix.ConfigConsumableTypesReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConsumableType() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConsumableType(ConsumableType other) : this() {
    // The lists are cloned so that the copy and the source never share a list, and
    // RepeatedField.Clone also clones each EqsEffects element. The string needs no copy because
    // strings are immutable.
    eqsEffects_ = other.eqsEffects_.Clone();
    unitTypeIDs_ = other.unitTypeIDs_.Clone();
    uIDataID_ = other.uIDataID_;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConsumableType Clone() {
    return new ConsumableType(this);
  }

  public const int EqsEffectsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2, length-delimited: (1 &lt;&lt; 3) | 2 = 10. Each element is
  /// written as its own length-prefixed EqsEffects.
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
  /// Tag 18 is field 2 with wire type 2, so the list is written packed: one tag, one length, then
  /// the varints back to back. For IDs 1 and 300 that is 1 tag byte + 1 length byte + 1 + 2 payload
  /// bytes = 5 bytes.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_unitTypeIDs_codec
      = pb::FieldCodec.ForUInt32(18);
  private readonly pbc::RepeatedField<uint> unitTypeIDs_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> UnitTypeIDs {
    get { return unitTypeIDs_; }
  }

  public const int UIDataIDFieldNumber = 3;
  /// <summary>
  /// The field starts as an empty string rather than null, so the Length checks below need no null
  /// test. The setter keeps it non-null by throwing ArgumentNullException on null.
  /// </summary>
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
    return Equals(other as ConsumableType);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ConsumableType other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField.Equals compares element by element in order, so the same IDs in a different
    // order make the objects unequal.
    if(!eqsEffects_.Equals(other.eqsEffects_)) return false;
    if(!unitTypeIDs_.Equals(other.unitTypeIDs_)) return false;
    if (UIDataID != other.UIDataID) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each part. An empty UIDataID adds nothing, matching how an empty
    // string is left off the wire.
    int hash = 1;
    hash ^= eqsEffects_.GetHashCode();
    hash ^= unitTypeIDs_.GetHashCode();
    if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Empty lists write nothing, so an object with no effects, no IDs and an empty UIDataID
    // serializes to zero bytes.
    eqsEffects_.WriteTo(output, _repeated_eqsEffects_codec);
    unitTypeIDs_.WriteTo(output, _repeated_unitTypeIDs_codec);
    if (UIDataID.Length != 0) {
      // 26 is field 3 with wire type 2: (3 << 3) | 2.
      output.WriteRawTag(26);
      output.WriteString(UIDataID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += eqsEffects_.CalculateSize(_repeated_eqsEffects_codec);
    size += unitTypeIDs_.CalculateSize(_repeated_unitTypeIDs_codec);
    if (UIDataID.Length != 0) {
      // The 1 is the single tag byte. ComputeStringSize adds the length prefix and the UTF-8
      // bytes, so "ab" gives 1 + (1 + 2) = 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ConsumableType other) {
    if (other == null) {
      return;
    }
    // Lists are appended, not replaced: merging [1, 2] into [3] gives [3, 1, 2]. The EqsEffects
    // elements are added as the same instances, not copies.
    eqsEffects_.Add(other.eqsEffects_);
    unitTypeIDs_.Add(other.unitTypeIDs_);
    // Only a non-empty string overwrites, so a merge keeps the current value when the other
    // UIDataID is empty and can never clear it.
    if (other.UIDataID.Length != 0) {
      UIDataID = other.UIDataID;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 when the input, or the length limit of the enclosing message, is used up,
    // and that ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags this class does not know are read past and discarded, so other field numbers or
          // wire types do not stop parsing and are not kept.
          input.SkipLastField();
          break;
        case 10: {
          eqsEffects_.AddEntriesFrom(input, _repeated_eqsEffects_codec);
          break;
        }
        // Both encodings of field 2 are accepted: 18 for a packed list and 16 (wire type 0) for
        // one varint per tag. Either way the values are appended to what is already there.
        case 18:
        case 16: {
          unitTypeIDs_.AddEntriesFrom(input, _repeated_unitTypeIDs_codec);
          break;
        }
        case 26: {
          // If field 3 appears more than once, the last value read wins.
          UIDataID = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// A table keyed by unsigned integer, holding ConsumableType values under field 1.
/// </summary>
public sealed class ConfigConsumableTypes : pb::IMessage<ConfigConsumableTypes>
{
  private static readonly pb::MessageParser<ConfigConsumableTypes> _parser = new pb::MessageParser<ConfigConsumableTypes>(() => new ConfigConsumableTypes());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ConfigConsumableTypes> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::ZalvoNix.ConfigConsumableTypesReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigConsumableTypes() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigConsumableTypes(ConfigConsumableTypes other) : this() {
    // MapField.Clone copies the map and clones each message value, so editing a value in the copy
    // does not reach the source.
    consumableTypes_ = other.consumableTypes_.Clone();
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigConsumableTypes Clone() {
    return new ConfigConsumableTypes(this);
  }

  public const int ConsumableTypesFieldNumber = 1;
  /// <summary>
  /// Each map entry is written as its own length-delimited message under tag 10, with the key under
  /// tag 8 (field 1, varint) and the value under tag 18 (field 2, length-delimited).
  /// </summary>
  private static readonly pbc::MapField<uint, global::ZalvoNix.ConsumableType>.Codec _map_consumableTypes_codec
      = new pbc::MapField<uint, global::ZalvoNix.ConsumableType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.ConsumableType.Parser), 10);
  private readonly pbc::MapField<uint, global::ZalvoNix.ConsumableType> consumableTypes_ = new pbc::MapField<uint, global::ZalvoNix.ConsumableType>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::MapField<uint, global::ZalvoNix.ConsumableType> ConsumableTypes {
    get { return consumableTypes_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ConfigConsumableTypes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ConfigConsumableTypes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // MapField.Equals compares the keys and uses each value's own Equals, whatever order the
    // entries were inserted in.
    if (!ConsumableTypes.Equals(other.ConsumableTypes)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= ConsumableTypes.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    consumableTypes_.WriteTo(output, _map_consumableTypes_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += consumableTypes_.CalculateSize(_map_consumableTypes_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ConfigConsumableTypes other) {
    if (other == null) {
      return;
    }
    // Adds every entry of the other map, sharing its value instances. A key already present makes
    // MapField.Add throw ArgumentException.
    consumableTypes_.Add(other.consumableTypes_);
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
          // Each tag 10 carries one entry, and a key seen again replaces the earlier value.
          consumableTypes_.AddEntriesFrom(input, _map_consumableTypes_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
