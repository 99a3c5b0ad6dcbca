/*
 * Defines two unit configuration messages and their protobuf wire handling. UnitType holds three
 * flags, a UI data identifier string and two lists of unsigned skill ids. ConfigUnitTypes holds a
 * map from unsigned key to UnitType. ConfigUnitsReflection builds the file descriptor from
 * embedded bytes on first use, and each message's Descriptor property reads its entry by position.
 * As with the scalar fields, writing skips defaults while list and map fields are written element
 * by element, and parsing accepts skill lists in both packed and unpacked form.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace ZalvoNix {

  /// <summary>Holder for reflection information generated from config_units.proto</summary>
  public static class ConfigUnitsReflection {
    #region Descriptor
    /// <summary>File descriptor for config_units.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Triggered by the first access to Descriptor, which message Descriptor properties make on
    /// demand.
    /// </summary>
    static ConfigUnitsReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJjb25maWdfdW5pdHMucHJvdG8SC2NvbmZpZ19nYW1lGjZnaXRodWIuY29t",
            "L213aXRrb3cvZ28tcHJvdG8tdmFsaWRhdG9ycy92YWxpZGF0b3IucHJvdG8i",
            "fgoIVW5pdFR5cGUSEQoJSXNQcmVtaXVtGAEgASgIEhEKCUlzSW5pdGlhbBgC",
            "IAEoCBIOCgZJc1JlbnQYAyABKAgSEAoIVUlEYXRhSUQYBCABKAkSFAoMQ29t",
            "bW9uU2tpbGxzGAUgAygNEhQKDEN1c3RvbVNraWxscxgGIAMoDSKaAQoPQ29u",
            "ZmlnVW5pdFR5cGVzEj4KCVVuaXRUeXBlcxgBIAMoCzIrLmNvbmZpZ19nYW1l",
            "LkNvbmZpZ1VuaXRUeXBlcy5Vbml0VHlwZXNFbnRyeRpHCg5Vbml0VHlwZXNF",
            "bnRyeRILCgNrZXkYASABKA0SJAoFdmFsdWUYAiABKAsyFS5jb25maWdfZ2Ft",
            "ZS5Vbml0VHlwZToCOAFCD6oCDE1TQ29uZmlnR2FtZWIGcHJvdG8z"));
      // No enum types are registered here, so the first argument is null; the message info order
      // fixes MessageTypes[0] and MessageTypes[1].
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.UnitType), global::ZalvoNix.UnitType.Parser, new[]{ "IsPremium", "IsInitial", "IsRent", "UIDataID", "CommonSkills", "CustomSkills" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigUnitTypes), global::ZalvoNix.ConfigUnitTypes.Parser, new[]{ "UnitTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Message whose skill lists are read-only properties: callers change them through the
  /// RepeatedField's own Add, Clear and indexer, not by assigning a new list.
  /// </summary>
  public sealed class UnitType : pb::IMessage<UnitType> {
    private static readonly pb::MessageParser<UnitType> _parser = new pb::MessageParser<UnitType>(() => new UnitType());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UnitType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches this message's first position in the reflection type info array.
      get { return global::ZalvoNix.ConfigUnitsReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnitType() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnitType(UnitType other) : this() {
      isPremium_ = other.isPremium_;
      isInitial_ = other.isInitial_;
      isRent_ = other.isRent_;
      uIDataID_ = other.uIDataID_;
      // The lists are cloned so edits to the copy do not change the original, while the flags and
      // string are copied directly.
      commonSkills_ = other.commonSkills_.Clone();
      customSkills_ = other.customSkills_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnitType Clone() {
      return new UnitType(this);
    }

    public const int IsPremiumFieldNumber = 1;
    private bool isPremium_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPremium {
      get { return isPremium_; }
      set {
        isPremium_ = value;
      }
    }

    public const int IsInitialFieldNumber = 2;
    private bool isInitial_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInitial {
      get { return isInitial_; }
      set {
        isInitial_ = value;
      }
    }

    public const int IsRentFieldNumber = 3;
    private bool isRent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRent {
      get { return isRent_; }
      set {
        isRent_ = value;
      }
    }

    public const int UIDataIDFieldNumber = 4;
    private string uIDataID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UIDataID {
      get { return uIDataID_; }
      set {
        // Null is rejected with ArgumentNullException, so UIDataID is always a non-null string for
        // the Length checks below.
        uIDataID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int CommonSkillsFieldNumber = 5;
    /// <summary>
    /// Tag 42 is (5 &lt;&lt; 3) | 2, the packed length-delimited form, which is the form WriteTo
    /// uses for this list.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_commonSkills_codec
        = pb::FieldCodec.ForUInt32(42);
    private readonly pbc::RepeatedField<uint> commonSkills_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> CommonSkills {
      get { return commonSkills_; }
    }

    public const int CustomSkillsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2, the packed form for field 6.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_customSkills_codec
        = pb::FieldCodec.ForUInt32(50);
    private readonly pbc::RepeatedField<uint> customSkills_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> CustomSkills {
      get { return customSkills_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UnitType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UnitType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsPremium != other.IsPremium) return false;
      if (IsInitial != other.IsInitial) return false;
      if (IsRent != other.IsRent) return false;
      if (UIDataID != other.UIDataID) return false;
      // RepeatedField equality requires the same length and the same values in the same order.
      if(!commonSkills_.Equals(other.commonSkills_)) return false;
      if(!customSkills_.Equals(other.customSkills_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default flags and a non-empty string are mixed in, while both lists are always
      // XORed, so empty lists still contribute their own hash.
      if (IsPremium != false) hash ^= IsPremium.GetHashCode();
      if (IsInitial != false) hash ^= IsInitial.GetHashCode();
      if (IsRent != false) hash ^= IsRent.GetHashCode();
      if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
      hash ^= commonSkills_.GetHashCode();
      hash ^= customSkills_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 8, 16 and 24 are varints for fields 1 to 3, written only when the flag is true.
      if (IsPremium != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsPremium);
      }
      if (IsInitial != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsInitial);
      }
      if (IsRent != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsRent);
      }
      if (UIDataID.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(UIDataID);
      }
      // Each list is written through its codec; an empty list writes nothing.
      commonSkills_.WriteTo(output, _repeated_commonSkills_codec);
      customSkills_.WriteTo(output, _repeated_customSkills_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsPremium != false) {
        // One tag byte plus one value byte per true flag, so a message with all three flags set
        // and nothing else is 6 bytes.
        size += 1 + 1;
      }
      if (IsInitial != false) {
        size += 1 + 1;
      }
      if (IsRent != false) {
        size += 1 + 1;
      }
      if (UIDataID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
      }
      // List sizes come from the same codecs WriteTo uses, keeping the two in step.
      size += commonSkills_.CalculateSize(_repeated_commonSkills_codec);
      size += customSkills_.CalculateSize(_repeated_customSkills_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UnitType other) {
      if (other == null) {
        return;
      }
      // False never overwrites, so merging cannot clear a flag that is already true.
      if (other.IsPremium != false) {
        IsPremium = other.IsPremium;
      }
      if (other.IsInitial != false) {
        IsInitial = other.IsInitial;
      }
      if (other.IsRent != false) {
        IsRent = other.IsRent;
      }
      if (other.UIDataID.Length != 0) {
        UIDataID = other.UIDataID;
      }
      // Skill ids of other are appended after the existing ones, and duplicate ids are kept.
      commonSkills_.Add(other.commonSkills_);
      customSkills_.Add(other.customSkills_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop reads until ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept for reserialization.
            input.SkipLastField();
            break;
          case 8: {
            IsPremium = input.ReadBool();
            break;
          }
          case 16: {
            IsInitial = input.ReadBool();
            break;
          }
          case 24: {
            IsRent = input.ReadBool();
            break;
          }
          case 34: {
            UIDataID = input.ReadString();
            break;
          }
          // Both wire forms are accepted: 42 is a packed block of ids and 40 is a single unpacked
          // varint, and either way the ids are appended.
          case 42:
          case 40: {
            commonSkills_.AddEntriesFrom(input, _repeated_commonSkills_codec);
            break;
          }
          // Same dual handling for field 6: 50 packed and 48 a single varint.
          case 50:
          case 48: {
            customSkills_.AddEntriesFrom(input, _repeated_customSkills_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds one map from unsigned key to UnitType, sent as repeated entries under field 1.
  /// </summary>
  public sealed class ConfigUnitTypes : pb::IMessage<ConfigUnitTypes> {
    private static readonly pb::MessageParser<ConfigUnitTypes> _parser = new pb::MessageParser<ConfigUnitTypes>(() => new ConfigUnitTypes());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigUnitTypes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ZalvoNix.ConfigUnitsReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigUnitTypes() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigUnitTypes(ConfigUnitTypes other) : this() {
      // The map is cloned so the copy owns a separate dictionary.
      unitTypes_ = other.unitTypes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigUnitTypes Clone() {
      return new ConfigUnitTypes(this);
    }

    public const int UnitTypesFieldNumber = 1;
    /// <summary>
    /// Entry key is a varint under tag 8 and the value a nested message under tag 18, with each
    /// entry written under outer tag 10.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ZalvoNix.UnitType>.Codec _map_unitTypes_codec
        = new pbc::MapField<uint, global::ZalvoNix.UnitType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ZalvoNix.UnitType.Parser), 10);
    private readonly pbc::MapField<uint, global::ZalvoNix.UnitType> unitTypes_ = new pbc::MapField<uint, global::ZalvoNix.UnitType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ZalvoNix.UnitType> UnitTypes {
      get { return unitTypes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigUnitTypes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigUnitTypes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!UnitTypes.Equals(other.UnitTypes)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= UnitTypes.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Every map entry is written as its own tag 10 record; an empty map writes no bytes.
      unitTypes_.WriteTo(output, _map_unitTypes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += unitTypes_.CalculateSize(_map_unitTypes_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigUnitTypes other) {
      if (other == null) {
        return;
      }
      // Entries of other are added into this map one by one; a null other is ignored above.
      unitTypes_.Add(other.unitTypes_);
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
            // Each tag 10 record adds one parsed entry; under protobuf map rules a later entry
            // with a repeated key replaces the earlier one.
            unitTypes_.AddEntriesFrom(input, _map_unitTypes_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
