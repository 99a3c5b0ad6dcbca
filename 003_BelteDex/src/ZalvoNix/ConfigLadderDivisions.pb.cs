/*
 * Defines two protobuf messages for a ladder division table and registers them with a file
 * descriptor built from embedded bytes. LadderEntry holds four settings per division: three
 * unsigned numbers and a string. ConfigLadderDivisions holds an ordered list of LadderEntry
 * values. Bytes come in through Parser or MergeFrom(CodedInputStream), which dispatch on wire
 * tags, and go out through CalculateSize and WriteTo, which skip any field still at its zero or
 * empty default. Each Descriptor getter reads from the static reflection class, so the first such
 * read runs its static constructor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

public static partial class ConfigLadderDivisionsReflection {

  #region Descriptor
  /// <summary>
  /// Null until the static constructor assigns it. The Descriptor getter below returns whatever is
  /// stored here.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Runs once, before Descriptor is first read, so the message Descriptor getters always see a
  /// built descriptor.
  /// </summary>
  static ConfigLadderDivisionsReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "Ch1jb25maWdfbGFkZGVyX2RpdmlzaW9ucy5wcm90bxILY29uZmlnX2dhbWUi",
            "XAoLTGFkZGVyRW50cnkSEAoIRGl2aXNpb24YASABKA0SEAoIUGVyY2VudHMY",
            "AiABKA0SFwoPTWluUGxheWVyc0NvdW50GAMgASgNEhAKCFVJRGF0YUlEGAQg",
            "ASgJIkgKFUNvbmZpZ0xhZGRlckRpdmlzaW9ucxIvCg1MYWRkZXJFbnRyaWVz",
            "GAEgAygLMhguY29uZmlnX2dhbWUuTGFkZGVyRW50cnlCD6oCDE1TQ29uZmln",
            "R2FtZWIGcHJvdG8z"));
    // The order of the type-info array must match the message order inside the descriptor bytes.
    // Index 0 is LadderEntry and index 1 is ConfigLadderDivisions, and the Descriptor getters
    // below depend on that. The empty dependency array means no other proto descriptor is needed.
    // Each name list gives the property names that reflection binds to the fields in field-number
    // order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.LadderEntry), global::ZalvoNix.LadderEntry.Parser, new[]{ "Division", "Percents", "MinPlayersCount", "UIDataID" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigLadderDivisions), global::ZalvoNix.ConfigLadderDivisions.Parser, new[]{ "LadderEntries" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed partial class LadderEntry : pb::IMessage<LadderEntry> {
  /// <summary>
  /// A single shared parser whose factory gives each parse a new, empty entry to fill.
  /// </summary>
  private static readonly pb::MessageParser<LadderEntry> _parser = new pb::MessageParser<LadderEntry>(() => new LadderEntry());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<LadderEntry> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 matches LadderEntry's position in the list registered by the reflection class.
    get { return global::ZalvoNix.ConfigLadderDivisionsReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LadderEntry() {
  }

  /// <summary>
  /// Copies each field directly. All four are numbers or immutable strings, so the copy shares
  /// nothing that can change.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LadderEntry(LadderEntry other) : this() {
    division_ = other.division_;
    percents_ = other.percents_;
    minPlayersCount_ = other.minPlayersCount_;
    uIDataID_ = other.uIDataID_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LadderEntry Clone() {
    return new LadderEntry(this);
  }

  public const int DivisionFieldNumber = 1;
  private uint division_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Division {
    get { return division_; }
    set {
      division_ = value;
    }
  }

  public const int PercentsFieldNumber = 2;
  private uint percents_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Percents {
    get { return percents_; }
    set {
      percents_ = value;
    }
  }

  public const int MinPlayersCountFieldNumber = 3;
  private uint minPlayersCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MinPlayersCount {
    get { return minPlayersCount_; }
    set {
      minPlayersCount_ = value;
    }
  }

  public const int UIDataIDFieldNumber = 4;
  /// <summary>
  /// Starts empty and the setter rejects null, so the code below can test Length without a null
  /// check.
  /// </summary>
  private string uIDataID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UIDataID {
    get { return uIDataID_; }
    set {
      // CheckNotNull throws ArgumentNullException for null. An empty string is therefore the only
      // way to leave the field unset.
      uIDataID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as LadderEntry);
  }

  /// <summary>
  /// Two entries are equal when all four fields match, with UIDataID compared as an ordinal string.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(LadderEntry other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Division != other.Division) return false;
    if (Percents != other.Percents) return false;
    if (MinPlayersCount != other.MinPlayersCount) return false;
    if (UIDataID != other.UIDataID) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only the nonzero fields, so default fields add nothing. Equal
    // entries always hash alike. Different entries can still collide: Division 5 with Percents 7
    // and Division 7 with Percents 5 give the same hash, because 5^7 equals 7^5.
    int hash = 1;
    if (Division != 0) hash ^= Division.GetHashCode();
    if (Percents != 0) hash ^= Percents.GetHashCode();
    if (MinPlayersCount != 0) hash ^= MinPlayersCount.GetHashCode();
    if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Returns the message as JSON text through JsonFormatter.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Zero and empty fields are not written, so an all-default entry serializes to zero bytes.
    // Each tag is the field number shifted left three bits plus the wire type. 8, 16 and 24 are
    // fields 1 to 3 as varints, and 34 is field 4 as a length-delimited string.
    if (Division != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(Division);
    }
    if (Percents != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(Percents);
    }
    if (MinPlayersCount != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(MinPlayersCount);
    }
    if (UIDataID.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(UIDataID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must count exactly the fields that WriteTo emits. Each present field costs one tag byte plus
    // its varint or length-prefixed string size. For example, Division 300 needs a 2-byte varint,
    // so it adds 3.
    int size = 0;
    if (Division != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Division);
    }
    if (Percents != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Percents);
    }
    if (MinPlayersCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinPlayersCount);
    }
    if (UIDataID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(LadderEntry other) {
    // Merging from null changes nothing.
    if (other == null) {
      return;
    }
    // Only nonzero or nonempty values overwrite, so a merge can never reset a field back to zero
    // or empty.
    if (other.Division != 0) {
      Division = other.Division;
    }
    if (other.Percents != 0) {
      Percents = other.Percents;
    }
    if (other.MinPlayersCount != 0) {
      MinPlayersCount = other.MinPlayersCount;
    }
    if (other.UIDataID.Length != 0) {
      UIDataID = other.UIDataID;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which stops the loop. Unknown tags are skipped
    // instead of failing the parse. If a field appears twice, the later value replaces the earlier
    // one.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Division = input.ReadUInt32();
          break;
        }
        case 16: {
          Percents = input.ReadUInt32();
          break;
        }
        case 24: {
          MinPlayersCount = input.ReadUInt32();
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

public sealed partial class ConfigLadderDivisions : pb::IMessage<ConfigLadderDivisions> {
  private static readonly pb::MessageParser<ConfigLadderDivisions> _parser = new pb::MessageParser<ConfigLadderDivisions>(() => new ConfigLadderDivisions());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ConfigLadderDivisions> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 is the second message registered by the reflection class.
    get { return global::ZalvoNix.ConfigLadderDivisionsReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigLadderDivisions() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigLadderDivisions(ConfigLadderDivisions other) : this() {
    // Clone gives the copy its own list. Adding or removing entries in one message therefore does
    // not change the other.
    ladderEntries_ = other.ladderEntries_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigLadderDivisions Clone() {
    return new ConfigLadderDivisions(this);
  }

  public const int LadderEntriesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with the length-delimited wire type. Each entry is written as its own nested
  /// message under that tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::ZalvoNix.LadderEntry> _repeated_ladderEntries_codec
      = pb::FieldCodec.ForMessage(10, global::ZalvoNix.LadderEntry.Parser);
  /// <summary>
  /// The field is readonly and exposed only through a getter. Callers can change the list's
  /// contents but never replace the list.
  /// </summary>
  private readonly pbc::RepeatedField<global::ZalvoNix.LadderEntry> ladderEntries_ = new pbc::RepeatedField<global::ZalvoNix.LadderEntry>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ZalvoNix.LadderEntry> LadderEntries {
    get { return ladderEntries_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ConfigLadderDivisions);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ConfigLadderDivisions other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares the count and then each element in order. The same entries
    // in a different order are unequal.
    if(!ladderEntries_.Equals(other.ladderEntries_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Always mixed in, even when the list is empty.
    hash ^= ladderEntries_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes no bytes.
    ladderEntries_.WriteTo(output, _repeated_ladderEntries_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += ladderEntries_.CalculateSize(_repeated_ladderEntries_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ConfigLadderDivisions other) {
    if (other == null) {
      return;
    }
    // Appends other's entries after the existing ones. Duplicates are kept, not replaced.
    ladderEntries_.Add(other.ladderEntries_);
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
          // Each tag-10 record adds one entry. Records spread across the stream build up in the
          // order they arrive.
          ladderEntries_.AddEntriesFrom(input, _repeated_ladderEntries_codec);
          break;
        }
      }
    }
  }
}
#endregion

}

#endregion Designer generated code
