/*
 * Defines two Protocol Buffers message types for configuration records. Extra holds one record's
 * scalar settings, an optional nested UI message, two string-keyed maps and an attribute list, and
 * ConfigExtras maps uint ids to Extra values. Each type keeps one encoding contract across its
 * methods: WriteTo and CalculateSize cover the same fields under the same default-skipping
 * conditions, and MergeFrom(CodedInputStream) reads those tags back. ConfigExtras encodes each
 * Extra as a nested message, so its output depends on Extra.CalculateSize matching the bytes
 * Extra.WriteTo actually writes. Clone, Equals, GetHashCode and MergeFrom(other) work on in-memory
 * values without touching a stream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigExtras {

  /// <summary>
  ///数据格式
  ///每一个道具是个message
  ///每一个属性类型是enum
  ///方便之后扩展
  /// </summary>
  public sealed class Extra : pb::IMessage<Extra> {
    /// <summary>
    /// The factory gives the parser an empty Extra, which it then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Extra> _parser = new pb::MessageParser<Extra>(() => new Extra());

    /// <summary>
    /// Each data entry is its own record under tag 34 (field 4, length-delimited), holding the
    /// string key under tag 10 (field 1, length-delimited) and the float value under tag 21 (field
    /// 2, fixed 32-bit).
    /// </summary>
    private static readonly pbc::MapField<string, float>.Codec _map_data_codec
        = new pbc::MapField<string, float>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForFloat(21), 34);
    private readonly pbc::MapField<string, float> data_ = new pbc::MapField<string, float>();

    /// <summary>
    /// Overrides entries use the same layout under tag 66 (field 8), but the value is an enum
    /// varint under tag 16 (field 2, wire type 0).
    /// </summary>
    private static readonly pbc::MapField<string, global::ConfigAttributeTypes.AttributeSubType>.Codec _map_overrides_codec
        = new pbc::MapField<string, global::ConfigAttributeTypes.AttributeSubType>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForEnum(16, x => (int) x, x => (global::ConfigAttributeTypes.AttributeSubType) x), 66);
    private readonly pbc::MapField<string, global::ConfigAttributeTypes.AttributeSubType> overrides_ = new pbc::MapField<string, global::ConfigAttributeTypes.AttributeSubType>();

    /// <summary>
    /// Tag 74 is field 9 with wire type 2, so WriteTo emits the list in packed form; the parse
    /// switch also accepts the unpacked tag 72.
    /// </summary>
    private static readonly pb::FieldCodec<global::ConfigAttributeTypes.AttributeSubType> _repeated_attributes_codec
        = pb::FieldCodec.ForEnum(74, x => (int) x, x => (global::ConfigAttributeTypes.AttributeSubType) x);
    private readonly pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType> attributes_ = new pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Extra() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Extra(Extra other) : this() {
      objectName_ = other.objectName_;
      duration_ = other.duration_;
      cooldown_ = other.cooldown_;
      data_ = other.data_.Clone();
      type_ = other.type_;
      isRestartable_ = other.isRestartable_;
      UiData = other.uiData_ != null ? other.UiData.Clone() : null;
      overrides_ = other.overrides_.Clone();
      attributes_ = other.attributes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Extra Clone() {
      return new Extra(this);
    }

    /// <summary>Field number for the "objectName" field.</summary>
    public const int ObjectNameFieldNumber = 1;
    /// <summary>
    /// Split is the default throughout: it is never written, hashed or merged over another
    /// value.
    /// </summary>
    private global::ConfigExtras.ExtraObjectName objectName_ = global::ConfigExtras.ExtraObjectName.Split;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigExtras.ExtraObjectName ObjectName {
      get { return objectName_; }
      set {
        objectName_ = value;
      }
    }

    /// <summary>Field number for the "duration" field.</summary>
    public const int DurationFieldNumber = 2;
    private float duration_;

    /// <summary>Field number for the "cooldown" field.</summary>
    public const int CooldownFieldNumber = 3;
    private float cooldown_;

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 4;

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 5;
    private global::ConfigExtras.ExtraType type_ = global::ConfigExtras.ExtraType.Passive;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigExtras.ExtraType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "isRestartable" field.</summary>
    public const int IsRestartableFieldNumber = 6;
    private bool isRestartable_;
 
    /// <summary>Field number for the "uiData" field.</summary>
    public const int UiDataFieldNumber = 7;
    private global::ConfigUiTypes.CommonUiData uiData_;

    /// <summary>Field number for the "overrides" field.</summary>
    public const int OverridesFieldNumber = 8;

    /// <summary>Field number for the "attributes" field.</summary>
    public const int AttributesFieldNumber = 9;

    /// <summary>Gets the parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Extra> Parser { get { return _parser; } }

    /// <summary>Gets the descriptor for this message.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is Extra's position among the message types in the file descriptor, and
      // ConfigExtras uses index 1. Both indexes must follow that descriptor's declaration order.
      get { return global::ConfigExtras.ConfigExtrasReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Duration {
      get { return duration_; }
      set {
        duration_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Cooldown {
      get { return cooldown_; }
      set {
        cooldown_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, float> Data {
      get { return data_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRestartable {
      get { return isRestartable_; }
      set {
        isRestartable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigUiTypes.CommonUiData UiData {
      get { return uiData_; }
      set {
        uiData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, global::ConfigAttributeTypes.AttributeSubType> Overrides {
      get { return overrides_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigAttributeTypes.AttributeSubType> Attributes {
      get { return attributes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Extra);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Extra other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison runs field by field and stops at the first difference. Maps match on their
      // contents, and attributes must match element by element in the same order. UiData goes
      // through object.Equals, so two null values count as equal.
      if (ObjectName != other.ObjectName) return false;
      if (Duration != other.Duration) return false;
      if (Cooldown != other.Cooldown) return false;
      if (!Data.Equals(other.Data)) return false;
      if (Type != other.Type) return false;
      if (IsRestartable != other.IsRestartable) return false;
      if (!object.Equals(UiData, other.UiData)) return false;
      if (!Overrides.Equals(other.Overrides)) return false;
      if(!attributes_.Equals(other.attributes_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields at their default value are skipped and the rest are XORed into a seed of 1. Objects
      // that are equal under Equals therefore get the same hash.
      int hash = 1;
      if (ObjectName != global::ConfigExtras.ExtraObjectName.Split) hash ^= ObjectName.GetHashCode();
      if (Duration != 0F) hash ^= Duration.GetHashCode();
      if (Cooldown != 0F) hash ^= Cooldown.GetHashCode();
      hash ^= Data.GetHashCode();
      if (Type != global::ConfigExtras.ExtraType.Passive) hash ^= Type.GetHashCode();
      if (IsRestartable != false) hash ^= IsRestartable.GetHashCode();
      if (uiData_ != null) hash ^= UiData.GetHashCode();
      hash ^= Overrides.GetHashCode();
      hash ^= attributes_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Default values are omitted: Split, 0, Passive, false, null UiData, and empty
    /// maps or list. A reader cannot tell a zero duration from an absent one. Any tag or condition
    /// changed here must also change in CalculateSize and in the parse switch.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0 (varint).
      if (ObjectName != global::ConfigExtras.ExtraObjectName.Split) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ObjectName);
      }
      // Tag 21 is field 2 as a fixed 32-bit value. For example, Duration 2.5 writes byte 21
      // followed by the float's four bytes, 5 bytes in all, which matches the 1 + 4 in
      // CalculateSize.
      if (Duration != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Duration);
      }
      if (Cooldown != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Cooldown);
      }
      // An empty map writes nothing. Otherwise each entry becomes its own tag-34 record.
      data_.WriteTo(output, _map_data_codec);
      if (Type != global::ConfigExtras.ExtraType.Passive) {
        output.WriteRawTag(40);
        output.WriteEnum((int) Type);
      }
      if (IsRestartable != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsRestartable);
      }
      if (uiData_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(UiData);
      }
      overrides_.WriteTo(output, _map_overrides_codec);
      // A non-empty list is written as one tag-74 record: a length, then one varint per enum
      // value. An empty list writes nothing.
      attributes_.WriteTo(output, _repeated_attributes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The result must equal the byte count WriteTo produces. A parent that writes this message
      // as a nested field uses that size as its length prefix.
      int size = 0;
      if (ObjectName != global::ConfigExtras.ExtraObjectName.Split) {
        // One tag byte plus the enum's varint. An enum whose int value is 3 costs 1 + 1 = 2 bytes,
        // and a negative value takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ObjectName);
      }
      if (Duration != 0F) {
        size += 1 + 4;
      }
      if (Cooldown != 0F) {
        size += 1 + 4;
      }
      size += data_.CalculateSize(_map_data_codec);
      if (Type != global::ConfigExtras.ExtraType.Passive) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (IsRestartable != false) {
        // One tag byte plus one byte for the bool's varint.
        size += 1 + 1;
      }
      if (uiData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UiData);
      }
      size += overrides_.CalculateSize(_map_overrides_codec);
      size += attributes_.CalculateSize(_repeated_attributes_codec);
      return size;
    }

    /// <summary>
    /// Scalars are copied only when the other item's value is non-default. Merging therefore cannot
    /// reset a field to Split, 0, Passive or false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Extra other) {
      if (other == null) {
        return;
      }
      if (other.ObjectName != global::ConfigExtras.ExtraObjectName.Split) {
        ObjectName = other.ObjectName;
      }
      if (other.Duration != 0F) {
        Duration = other.Duration;
      }
      if (other.Cooldown != 0F) {
        Cooldown = other.Cooldown;
      }
      // Entries from other are added into this map. Neither map is cleared first.
      data_.Add(other.data_);
      if (other.Type != global::ConfigExtras.ExtraType.Passive) {
        Type = other.Type;
      }
      if (other.IsRestartable != false) {
        IsRestartable = other.IsRestartable;
      }
      if (other.uiData_ != null) {
        // An empty UiData is created only when needed, and the incoming one is merged into it.
        // Nested fields therefore combine instead of being replaced wholesale.
        if (uiData_ == null) {
          uiData_ = new global::ConfigUiTypes.CommonUiData();
        }
        UiData.MergeFrom(other.UiData);
      }
      overrides_.Add(other.overrides_);
      // Attributes are appended after the existing ones, so merging the same source twice leaves
      // duplicate entries.
      attributes_.Add(other.attributes_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and not stored, so writing the object out again drops
            // them.
            input.SkipLastField();
            break;
          case 8: {
            // Unlike MergeFrom(Extra), a value read here overwrites the field even when it is the
            // default. The int-to-enum cast does no range check, so an unknown number is kept as
            // its raw value.
            objectName_ = (global::ConfigExtras.ExtraObjectName) input.ReadEnum();
            break;
          }
          case 21: {
            // Wire type 5: a fixed four-byte float, matching the tag 21 written by WriteTo.
            Duration = input.ReadFloat();
            break;
          }
          case 29: {
            Cooldown = input.ReadFloat();
            break;
          }
          case 34: {
            // Each tag-34 record carries a single entry, so a map with three entries is read over
            // three passes of the loop.
            data_.AddEntriesFrom(input, _map_data_codec);
            break;
          }
          case 40: {
            type_ = (global::ConfigExtras.ExtraType) input.ReadEnum();
            break;
          }
          case 48: {
            IsRestartable = input.ReadBool();
            break;
          }
          case 58: {
            // If tag 58 appears more than once, each occurrence merges into the same UiData
            // object.
            if (uiData_ == null) {
              uiData_ = new global::ConfigUiTypes.CommonUiData();
            }
            input.ReadMessage(uiData_);
            break;
          }
          case 66: {
            overrides_.AddEntriesFrom(input, _map_overrides_codec);
            break;
          }
          // Tag 72 carries one unpacked varint and tag 74 a packed run. Accepting both lets data
          // from either encoding style parse.
          case 72:
          case 74: {
            attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///配置
  /// </summary>
  public sealed class ConfigExtras : pb::IMessage<ConfigExtras> {
    /// <summary>
    /// Parser for the outer message; it builds an empty ConfigExtras and fills it from the stream.
    /// </summary>
    private static readonly pb::MessageParser<ConfigExtras> _parser = new pb::MessageParser<ConfigExtras>(() => new ConfigExtras());
    private readonly pbc::MapField<uint, global::ConfigExtras.Extra> extras_ = new pbc::MapField<uint, global::ConfigExtras.Extra>();
    /// <summary>
    /// Each map entry is a record under tag 10 (field 1), holding the uint key under tag 8 and the
    /// nested Extra under tag 18, which is parsed with Extra.Parser.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ConfigExtras.Extra>.Codec _map_extras_codec
        = new pbc::MapField<uint, global::ConfigExtras.Extra>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ConfigExtras.Extra.Parser), 10);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigExtras() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigExtras(ConfigExtras other) : this() {
      // Cloning the map also clones each Extra value, so the copy shares no Extra objects with the
      // source.
      extras_ = other.extras_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigExtras Clone() {
      return new ConfigExtras(this);
    }

    /// <summary>Field number for the "extras" field.</summary>
    public const int ExtrasFieldNumber = 1;

    /// <summary>Gets the parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigExtras> Parser { get { return _parser; } }

    /// <summary>Gets the descriptor for this message.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 follows Extra at index 0 in the file descriptor's message order.
      get { return global::ConfigExtras.ConfigExtrasReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ConfigExtras.Extra> Extras {
      get { return extras_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigExtras);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigExtras other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Maps are equal when they have the same keys and each pair of Extra values is equal under
      // Extra.Equals.
      if (!Extras.Equals(other.Extras)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= Extras.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each entry is written with its Extra as a length-prefixed message, and Extra.CalculateSize
      // supplies that prefix.
      extras_.WriteTo(output, _map_extras_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += extras_.CalculateSize(_map_extras_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigExtras other) {
      if (other == null) {
        return;
      }
      // Entries from other are added into this map without clearing it first.
      extras_.Add(other.extras_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Only tag 10 is recognized here. Every other tag is skipped, and its data is lost.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            extras_.AddEntriesFrom(input, _map_extras_codec);
            break;
          }
        }
      }
    }
  }
}

#endregion
