/*
 * Defines two protobuf messages. UnitEntry holds a unit type id, skills, installed equipment ids
 * and a rental flag, and Inventory holds lists of units, skills, equipments and consumables. Each
 * class copies, compares, hashes, sizes, writes and parses itself field by field, and shares its
 * per-field codecs as static readonly instances. Inventory nests UnitEntry messages through its
 * units codec, so parsing an Inventory runs UnitEntry.Parser for each unit entry. Both classes
 * read their descriptors from InventoryReflection, at message positions 3 and 4.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  /// <summary>
  /// Protobuf message with one uint, two repeated fields and one bool; a zero UnitTypeID or false
  /// IsRented counts as unset, so it is neither written nor hashed.
  /// </summary>
  public sealed class UnitEntry : pb::IMessage<UnitEntry> {
    /// <summary>
    /// One parser per type; its factory makes an empty UnitEntry, which MergeFrom(CodedInputStream)
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<UnitEntry> _parser = new pb::MessageParser<UnitEntry>(() => new UnitEntry());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UnitEntry> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 has to stay in step with the message order in InventoryReflection's descriptor, or
      // this class would report another message's descriptor.
      get { return global::TelteVio.InventoryReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnitEntry() {
    }

    /// <summary>
    /// Copies the scalars directly and clones both lists, so adding to or removing from the copy's
    /// Skills or InstalledEqs leaves the source's lists unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnitEntry(UnitEntry other) : this() {
      unitTypeID_ = other.unitTypeID_;
      skills_ = other.skills_.Clone();
      installedEqs_ = other.installedEqs_.Clone();
      isRented_ = other.isRented_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnitEntry Clone() {
      return new UnitEntry(this);
    }

    /// <summary>Field number for the "UnitTypeID" field.</summary>
    public const int UnitTypeIDFieldNumber = 1;
    private uint unitTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UnitTypeID {
      get { return unitTypeID_; }
      set {
        unitTypeID_ = value;
      }
    }

    /// <summary>Field number for the "Skills" field.</summary>
    public const int SkillsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited): (2 &lt;&lt; 3) | 2 = 18. Each
    /// SkillEntry is written as its own tag, length and body.
    /// </summary>
    private static readonly pb::FieldCodec<global::TelteVio.SkillEntry> _repeated_skills_codec
        = pb::FieldCodec.ForMessage(18, global::TelteVio.SkillEntry.Parser);
    /// <summary>
    /// Readonly and created with the object, so Skills is never null; callers change the list's
    /// contents rather than replace the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::TelteVio.SkillEntry> skills_ = new pbc::RepeatedField<global::TelteVio.SkillEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::TelteVio.SkillEntry> Skills {
      get { return skills_; }
    }

    /// <summary>Field number for the "InstalledEqs" field.</summary>
    public const int InstalledEqsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 as one length-delimited block, so the ints are written packed: a single
    /// tag and length followed by all the varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_installedEqs_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> installedEqs_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> InstalledEqs {
      get { return installedEqs_; }
    }

    /// <summary>Field number for the "IsRented" field.</summary>
    public const int IsRentedFieldNumber = 4;
    private bool isRented_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRented {
      get { return isRented_; }
      set {
        isRented_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UnitEntry);
    }

    /// <summary>
    /// Value equality field by field; the lists compare element by element in order, so the same
    /// ids in a different order are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UnitEntry other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UnitTypeID != other.UnitTypeID) return false;
      if(!skills_.Equals(other.skills_)) return false;
      if(!installedEqs_.Equals(other.installedEqs_)) return false;
      if (IsRented != other.IsRented) return false;
      return true;
    }

    /// <summary>
    /// XORs the field hashes into a seed of 1, skipping a zero UnitTypeID and a false IsRented, so
    /// equal messages always hash the same.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UnitTypeID != 0) hash ^= UnitTypeID.GetHashCode();
      hash ^= skills_.GetHashCode();
      hash ^= installedEqs_.GetHashCode();
      if (IsRented != false) hash ^= IsRented.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the fields in field-number order; a zero or false scalar and an empty list emit
    /// nothing, so a new UnitEntry writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UnitTypeID != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8.
        output.WriteRawTag(8);
        output.WriteUInt32(UnitTypeID);
      }
      skills_.WriteTo(output, _repeated_skills_codec);
      installedEqs_.WriteTo(output, _repeated_installedEqs_codec);
      if (IsRented != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsRented);
      }
    }

    /// <summary>
    /// Must match WriteTo byte for byte. Each present scalar costs one tag byte plus its value:
    /// UnitTypeID 300 needs a two-byte varint, adding 1 + 2 = 3, and IsRented true adds 1 + 1 = 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UnitTypeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UnitTypeID);
      }
      size += skills_.CalculateSize(_repeated_skills_codec);
      size += installedEqs_.CalculateSize(_repeated_installedEqs_codec);
      if (IsRented != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// A scalar from other overwrites this one only when it is non-default, so merging cannot reset
    /// a value to 0 or false. Lists are appended, duplicates included, and a null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UnitEntry other) {
      if (other == null) {
        return;
      }
      if (other.UnitTypeID != 0) {
        UnitTypeID = other.UnitTypeID;
      }
      skills_.Add(other.skills_);
      installedEqs_.Add(other.installedEqs_);
      if (other.IsRented != false) {
        IsRented = other.IsRented;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Lists are appended to, so parsing
    /// into a non-empty message adds to its lists; when a scalar tag repeats, the last value wins.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown field numbers or wire types are skipped without being stored, so writing the
            // message out again drops them.
            input.SkipLastField();
            break;
          case 8: {
            UnitTypeID = input.ReadUInt32();
            break;
          }
          case 18: {
            skills_.AddEntriesFrom(input, _repeated_skills_codec);
            break;
          }
          // Accepts both the packed form (26) and the unpacked varint form (24, which is field 3
          // with wire type 0); AddEntriesFrom reads either form into the same list.
          case 26:
          case 24: {
            installedEqs_.AddEntriesFrom(input, _repeated_installedEqs_codec);
            break;
          }
          case 32: {
            IsRented = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Protobuf message made only of four repeated message lists. With no scalars, it is empty
  /// exactly when all four lists are empty.
  /// </summary>
  public sealed class Inventory : pb::IMessage<Inventory> {
    private static readonly pb::MessageParser<Inventory> _parser = new pb::MessageParser<Inventory>(() => new Inventory());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Inventory> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::TelteVio.InventoryReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Inventory() {
    }

    /// <summary>
    /// Clones each list, so the copy and the source never share a list instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Inventory(Inventory other) : this() {
      units_ = other.units_.Clone();
      skills_ = other.skills_.Clone();
      equipments_ = other.equipments_.Clone();
      consumables_ = other.consumables_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Inventory Clone() {
      return new Inventory(this);
    }

    /// <summary>Field number for the "Units" field.</summary>
    public const int UnitsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited; each UnitEntry is written as a tag, a length, then the
    /// bytes from its own WriteTo.
    /// </summary>
    private static readonly pb::FieldCodec<global::TelteVio.UnitEntry> _repeated_units_codec
        = pb::FieldCodec.ForMessage(10, global::TelteVio.UnitEntry.Parser);
    private readonly pbc::RepeatedField<global::TelteVio.UnitEntry> units_ = new pbc::RepeatedField<global::TelteVio.UnitEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::TelteVio.UnitEntry> Units {
      get { return units_; }
    }

    /// <summary>Field number for the "Skills" field.</summary>
    public const int SkillsFieldNumber = 2;
    /// <summary>
    /// Tags 18, 26 and 34 follow the same rule, (n &lt;&lt; 3) | 2, for fields 2, 3 and 4.
    /// </summary>
    private static readonly pb::FieldCodec<global::TelteVio.SkillEntry> _repeated_skills_codec
        = pb::FieldCodec.ForMessage(18, global::TelteVio.SkillEntry.Parser);
    private readonly pbc::RepeatedField<global::TelteVio.SkillEntry> skills_ = new pbc::RepeatedField<global::TelteVio.SkillEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::TelteVio.SkillEntry> Skills {
      get { return skills_; }
    }

    /// <summary>Field number for the "Equipments" field.</summary>
    public const int EquipmentsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::TelteVio.EquipmentEntry> _repeated_equipments_codec
        = pb::FieldCodec.ForMessage(26, global::TelteVio.EquipmentEntry.Parser);
    private readonly pbc::RepeatedField<global::TelteVio.EquipmentEntry> equipments_ = new pbc::RepeatedField<global::TelteVio.EquipmentEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::TelteVio.EquipmentEntry> Equipments {
      get { return equipments_; }
    }

    /// <summary>Field number for the "Consumables" field.</summary>
    public const int ConsumablesFieldNumber = 4;
    private static readonly pb::FieldCodec<global::TelteVio.ConsumableEntry> _repeated_consumables_codec
        = pb::FieldCodec.ForMessage(34, global::TelteVio.ConsumableEntry.Parser);
    private readonly pbc::RepeatedField<global::TelteVio.ConsumableEntry> consumables_ = new pbc::RepeatedField<global::TelteVio.ConsumableEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::TelteVio.ConsumableEntry> Consumables {
      get { return consumables_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Inventory);
    }

    /// <summary>
    /// Equal when every list holds equal elements in the same order, as judged by each element
    /// type's own Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Inventory other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!units_.Equals(other.units_)) return false;
      if(!skills_.Equals(other.skills_)) return false;
      if(!equipments_.Equals(other.equipments_)) return false;
      if(!consumables_.Equals(other.consumables_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= units_.GetHashCode();
      hash ^= skills_.GetHashCode();
      hash ^= equipments_.GetHashCode();
      hash ^= consumables_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the lists in field-number order; empty lists emit nothing, so an empty Inventory
    /// serializes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      units_.WriteTo(output, _repeated_units_codec);
      skills_.WriteTo(output, _repeated_skills_codec);
      equipments_.WriteTo(output, _repeated_equipments_codec);
      consumables_.WriteTo(output, _repeated_consumables_codec);
    }

    /// <summary>
    /// Sums each list's size through its codec, which counts one tag byte and a length prefix per
    /// element; the total has to equal what WriteTo emits.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += units_.CalculateSize(_repeated_units_codec);
      size += skills_.CalculateSize(_repeated_skills_codec);
      size += equipments_.CalculateSize(_repeated_equipments_codec);
      size += consumables_.CalculateSize(_repeated_consumables_codec);
      return size;
    }

    /// <summary>
    /// Appends each of other's lists to this one. Entries are not matched or combined by any key,
    /// so the same unit or skill can end up listed twice. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Inventory other) {
      if (other == null) {
        return;
      }
      units_.Add(other.units_);
      skills_.Add(other.skills_);
      equipments_.Add(other.equipments_);
      consumables_.Add(other.consumables_);
    }

    /// <summary>
    /// Each length-delimited tag adds one element per occurrence, so entries for different lists
    /// may be interleaved in the input and still land in each list in the order they were read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and are lost if the message is written out again.
            input.SkipLastField();
            break;
          case 10: {
            units_.AddEntriesFrom(input, _repeated_units_codec);
            break;
          }
          case 18: {
            skills_.AddEntriesFrom(input, _repeated_skills_codec);
            break;
          }
          case 26: {
            equipments_.AddEntriesFrom(input, _repeated_equipments_codec);
            break;
          }
          case 34: {
            consumables_.AddEntriesFrom(input, _repeated_consumables_codec);
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
