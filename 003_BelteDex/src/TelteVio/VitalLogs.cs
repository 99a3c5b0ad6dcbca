/*
 * Defines VitalLogEntry and VitalLogs with their shared descriptor. VitalLogEntry is a flat
 * protobuf record of eleven fields: two unsigned 64-bit IDs, five unsigned 32-bit values, two
 * signed 32-bit values and two strings. VitalLogs carries an ordered list of those entries plus
 * its own 64-bit TransactionID. VitalLogsReflection builds the descriptor once and registers the
 * entry type at index 0 and the list type at index 1. Serialization writes fields in field-number
 * order and leaves out zeros and empty strings, while parsing accepts fields in any order and
 * skips unknown tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  /// <summary>Holder for reflection information generated from vital_logs.proto</summary>
  public static class VitalLogsReflection {

    #region Descriptor
    /// <summary>File descriptor for vital_logs.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first access. The first name array lists the eleven entry properties in
    /// field-number order, and reflection looks each name up on VitalLogEntry, so a property
    /// renamed without updating the array no longer matches.
    /// </summary>
    static VitalLogsReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChB2aXRhbF9sb2dzLnByb3RvEgVwZGF0YSLkAQoNVml0YWxMb2dFbnRyeRIV",
            "Cg1UcmFuc2FjdGlvbklEGAEgASgEEg4KBlVzZXJJRBgCIAEoCRIOCgZPcFR5",
            "cGUYAyABKA0SEQoJUGFydG5lcklEGAQgASgEEhIKClVuaXRUeXBlSUQYBSAB",
            "KA0SEwoLVmFsdWVUeXBlSUQYBiABKA0SEwoLVmFsdWVJdGVtSUQYByABKA0S",
            "EwoLVmFsdWVBbW91bnQYCCABKAUSEgoKSXRlbXNDb3VudBgJIAEoBRIUCgxB",
            "QlRlc3RHcm91cHMYCiABKA0SDAoEVGltZRgLIAEoCSJGCglWaXRhbExvZ3MS",
            "IgoEbG9ncxgBIAMoCzIULnBkYXRhLlZpdGFsTG9nRW50cnkSFQoNVHJhbnNh",
            "Y3Rpb25JRBgCIAEoBEIKqgIHTVNQRGF0YWIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.VitalLogEntry), global::TelteVio.VitalLogEntry.Parser, new[]{ "TransactionID", "UserID", "OpType", "PartnerID", "UnitTypeID", "ValueTypeID", "ValueItemID", "ValueAmount", "ItemsCount", "ABTestGroups", "Time" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.VitalLogs), global::TelteVio.VitalLogs.Parser, new[]{ "Logs", "TransactionID" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class VitalLogEntry : pb::IMessage<VitalLogEntry> {
    /// <summary>
    /// Shared parser; VitalLogs' list codec also uses it to build each nested entry.
    /// </summary>
    private static readonly pb::MessageParser<VitalLogEntry> _parser = new pb::MessageParser<VitalLogEntry>(() => new VitalLogEntry());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VitalLogEntry> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // VitalLogEntry was registered first, hence index 0.
      get { return global::TelteVio.VitalLogsReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalLogEntry() {
    }

    /// <summary>
    /// Every field is a number or an immutable string, so this field-by-field copy gives a clone
    /// that is independent of the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalLogEntry(VitalLogEntry other) : this() {
      transactionID_ = other.transactionID_;
      userID_ = other.userID_;
      opType_ = other.opType_;
      partnerID_ = other.partnerID_;
      unitTypeID_ = other.unitTypeID_;
      valueTypeID_ = other.valueTypeID_;
      valueItemID_ = other.valueItemID_;
      valueAmount_ = other.valueAmount_;
      itemsCount_ = other.itemsCount_;
      aBTestGroups_ = other.aBTestGroups_;
      time_ = other.time_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalLogEntry Clone() {
      return new VitalLogEntry(this);
    }

    /// <summary>Field number for the "TransactionID" field.</summary>
    public const int TransactionIDFieldNumber = 1;
    /// <summary>
    /// A ulong: presence tests below compare against 0UL, and the value is encoded as a varint of
    /// one to ten bytes.
    /// </summary>
    private ulong transactionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong TransactionID {
      get { return transactionID_; }
      set {
        transactionID_ = value;
      }
    }

    /// <summary>Field number for the "UserID" field.</summary>
    public const int UserIDFieldNumber = 2;
    /// <summary>
    /// Defaults to the empty string. Together with the setter's null rejection, this lets WriteTo,
    /// CalculateSize and GetHashCode test Length directly.
    /// </summary>
    private string userID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserID {
      get { return userID_; }
      set {
        userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OpType" field.</summary>
    public const int OpTypeFieldNumber = 3;
    private uint opType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OpType {
      get { return opType_; }
      set {
        opType_ = value;
      }
    }

    /// <summary>Field number for the "PartnerID" field.</summary>
    public const int PartnerIDFieldNumber = 4;
    private ulong partnerID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong PartnerID {
      get { return partnerID_; }
      set {
        partnerID_ = value;
      }
    }

    /// <summary>Field number for the "UnitTypeID" field.</summary>
    public const int UnitTypeIDFieldNumber = 5;
    private uint unitTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UnitTypeID {
      get { return unitTypeID_; }
      set {
        unitTypeID_ = value;
      }
    }

    /// <summary>Field number for the "ValueTypeID" field.</summary>
    public const int ValueTypeIDFieldNumber = 6;
    private uint valueTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ValueTypeID {
      get { return valueTypeID_; }
      set {
        valueTypeID_ = value;
      }
    }

    /// <summary>Field number for the "ValueItemID" field.</summary>
    public const int ValueItemIDFieldNumber = 7;
    private uint valueItemID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ValueItemID {
      get { return valueItemID_; }
      set {
        valueItemID_ = value;
      }
    }

    /// <summary>Field number for the "ValueAmount" field.</summary>
    public const int ValueAmountFieldNumber = 8;
    /// <summary>
    /// Signed and written with WriteInt32 rather than a zigzag encoding, so a negative value is
    /// sign-extended to ten varint bytes. For example, -1 takes ten bytes on the wire and 1 takes
    /// one.
    /// </summary>
    private int valueAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ValueAmount {
      get { return valueAmount_; }
      set {
        valueAmount_ = value;
      }
    }

    /// <summary>Field number for the "ItemsCount" field.</summary>
    public const int ItemsCountFieldNumber = 9;
    /// <summary>
    /// Uses the same signed encoding as ValueAmount; any non-zero value, negative included, counts
    /// as present.
    /// </summary>
    private int itemsCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ItemsCount {
      get { return itemsCount_; }
      set {
        itemsCount_ = value;
      }
    }

    /// <summary>Field number for the "ABTestGroups" field.</summary>
    public const int ABTestGroupsFieldNumber = 10;
    private uint aBTestGroups_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ABTestGroups {
      get { return aBTestGroups_; }
      set {
        aBTestGroups_ = value;
      }
    }

    /// <summary>Field number for the "Time" field.</summary>
    public const int TimeFieldNumber = 11;
    /// <summary>
    /// Held as plain text: nothing here parses or checks its format, and an empty string counts as
    /// absent.
    /// </summary>
    private string time_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Time {
      get { return time_; }
      set {
        // Null throws here, as with UserID; clear the field with the empty string.
        time_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VitalLogEntry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VitalLogEntry other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Stops at the first differing field; the two string fields compare ordinally.
      if (TransactionID != other.TransactionID) return false;
      if (UserID != other.UserID) return false;
      if (OpType != other.OpType) return false;
      if (PartnerID != other.PartnerID) return false;
      if (UnitTypeID != other.UnitTypeID) return false;
      if (ValueTypeID != other.ValueTypeID) return false;
      if (ValueItemID != other.ValueItemID) return false;
      if (ValueAmount != other.ValueAmount) return false;
      if (ItemsCount != other.ItemsCount) return false;
      if (ABTestGroups != other.ABTestGroups) return false;
      if (Time != other.Time) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each field joins the hash only when non-zero or non-empty, so a default entry hashes to 1.
      // Negative ValueAmount or ItemsCount values still count, because they are non-zero.
      if (TransactionID != 0UL) hash ^= TransactionID.GetHashCode();
      if (UserID.Length != 0) hash ^= UserID.GetHashCode();
      if (OpType != 0) hash ^= OpType.GetHashCode();
      if (PartnerID != 0UL) hash ^= PartnerID.GetHashCode();
      if (UnitTypeID != 0) hash ^= UnitTypeID.GetHashCode();
      if (ValueTypeID != 0) hash ^= ValueTypeID.GetHashCode();
      if (ValueItemID != 0) hash ^= ValueItemID.GetHashCode();
      if (ValueAmount != 0) hash ^= ValueAmount.GetHashCode();
      if (ItemsCount != 0) hash ^= ItemsCount.GetHashCode();
      if (ABTestGroups != 0) hash ^= ABTestGroups.GetHashCode();
      if (Time.Length != 0) hash ^= Time.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TransactionID != 0UL) {
        // 8 = (1 << 3) | 0: field 1 as a varint; WriteUInt64 accepts values up to ulong.MaxValue.
        output.WriteRawTag(8);
        output.WriteUInt64(TransactionID);
      }
      if (UserID.Length != 0) {
        // 18 = (2 << 3) | 2: UserID as a length-prefixed UTF-8 string.
        output.WriteRawTag(18);
        output.WriteString(UserID);
      }
      if (OpType != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(OpType);
      }
      if (PartnerID != 0UL) {
        output.WriteRawTag(32);
        output.WriteUInt64(PartnerID);
      }
      if (UnitTypeID != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(UnitTypeID);
      }
      if (ValueTypeID != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(ValueTypeID);
      }
      if (ValueItemID != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(ValueItemID);
      }
      if (ValueAmount != 0) {
        // 64 is field 8. WriteInt32 sign-extends negatives to 64 bits before varint encoding,
        // which is why ComputeInt32Size below reports ten bytes for them.
        output.WriteRawTag(64);
        output.WriteInt32(ValueAmount);
      }
      if (ItemsCount != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ItemsCount);
      }
      if (ABTestGroups != 0) {
        // 80 = (10 << 3) | 0, still a single tag byte because it is below 128.
        output.WriteRawTag(80);
        output.WriteUInt32(ABTestGroups);
      }
      if (Time.Length != 0) {
        // 90 = (11 << 3) | 2: Time is the second length-delimited field, after UserID.
        output.WriteRawTag(90);
        output.WriteString(Time);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TransactionID != 0UL) {
        // Every field number here is at most 15, so each tag fits in the single byte counted by '1
        // +'. ComputeUInt64Size then adds one to ten bytes for the value.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TransactionID);
      }
      if (UserID.Length != 0) {
        // Example: a UserID of 4 ASCII characters adds 1 tag + 1 length + 4 data = 6 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
      }
      if (OpType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OpType);
      }
      if (PartnerID != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(PartnerID);
      }
      if (UnitTypeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UnitTypeID);
      }
      if (ValueTypeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ValueTypeID);
      }
      if (ValueItemID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ValueItemID);
      }
      if (ValueAmount != 0) {
        // Example: ValueAmount = 5 costs 1 + 1 = 2 bytes, while ValueAmount = -5 costs 1 + 10 =
        // 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ValueAmount);
      }
      if (ItemsCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemsCount);
      }
      if (ABTestGroups != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ABTestGroups);
      }
      if (Time.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Time);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VitalLogEntry other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Copies each non-default source field over the matching field here. Zeros and empty strings
      // in the source never clear a value, so a partial entry can be layered onto a full one.
      if (other.TransactionID != 0UL) {
        TransactionID = other.TransactionID;
      }
      if (other.UserID.Length != 0) {
        UserID = other.UserID;
      }
      if (other.OpType != 0) {
        OpType = other.OpType;
      }
      if (other.PartnerID != 0UL) {
        PartnerID = other.PartnerID;
      }
      if (other.UnitTypeID != 0) {
        UnitTypeID = other.UnitTypeID;
      }
      if (other.ValueTypeID != 0) {
        ValueTypeID = other.ValueTypeID;
      }
      if (other.ValueItemID != 0) {
        ValueItemID = other.ValueItemID;
      }
      if (other.ValueAmount != 0) {
        ValueAmount = other.ValueAmount;
      }
      if (other.ItemsCount != 0) {
        ItemsCount = other.ItemsCount;
      }
      if (other.ABTestGroups != 0) {
        ABTestGroups = other.ABTestGroups;
      }
      if (other.Time.Length != 0) {
        Time = other.Time;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input. A field seen more than once keeps the last
      // value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown field numbers, and known numbers arriving with an unexpected wire type, are
            // read past and dropped.
            input.SkipLastField();
            break;
          case 8: {
            // Reads the full 64-bit varint written by WriteUInt64.
            TransactionID = input.ReadUInt64();
            break;
          }
          case 18: {
            UserID = input.ReadString();
            break;
          }
          case 24: {
            OpType = input.ReadUInt32();
            break;
          }
          case 32: {
            PartnerID = input.ReadUInt64();
            break;
          }
          case 40: {
            UnitTypeID = input.ReadUInt32();
            break;
          }
          case 48: {
            ValueTypeID = input.ReadUInt32();
            break;
          }
          case 56: {
            ValueItemID = input.ReadUInt32();
            break;
          }
          case 64: {
            // ReadInt32 reads the sign-extended varint and keeps its low 32 bits, undoing
            // WriteInt32, so -5 round-trips as -5.
            ValueAmount = input.ReadInt32();
            break;
          }
          case 72: {
            ItemsCount = input.ReadInt32();
            break;
          }
          case 80: {
            ABTestGroups = input.ReadUInt32();
            break;
          }
          case 90: {
            // 90 is field 11 read as a length-prefixed UTF-8 string.
            Time = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of entries plus one TransactionID of its own. That ID and each entry's
  /// TransactionID are separate fields, and nothing in this class compares or links them.
  /// </summary>
  public sealed class VitalLogs : pb::IMessage<VitalLogs> {
    private static readonly pb::MessageParser<VitalLogs> _parser = new pb::MessageParser<VitalLogs>(() => new VitalLogs());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VitalLogs> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // VitalLogs was registered second, hence index 1.
      get { return global::TelteVio.VitalLogsReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalLogs() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalLogs(VitalLogs other) : this() {
      // Cloning the RepeatedField gives the copy its own list object; TransactionID is a plain
      // value copy.
      logs_ = other.logs_.Clone();
      transactionID_ = other.transactionID_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalLogs Clone() {
      return new VitalLogs(this);
    }

    /// <summary>Field number for the "logs" field.</summary>
    public const int LogsFieldNumber = 1;
    /// <summary>
    /// 10 = (1 &lt;&lt; 3) | 2. Each entry is written as that tag, a length prefix and the entry's
    /// encoding, and the same codec decodes them with VitalLogEntry.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::TelteVio.VitalLogEntry> _repeated_logs_codec
        = pb::FieldCodec.ForMessage(10, global::TelteVio.VitalLogEntry.Parser);
    /// <summary>
    /// Readonly and created with the instance, so Logs is never null; callers change it only by
    /// editing its contents.
    /// </summary>
    private readonly pbc::RepeatedField<global::TelteVio.VitalLogEntry> logs_ = new pbc::RepeatedField<global::TelteVio.VitalLogEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::TelteVio.VitalLogEntry> Logs {
      get { return logs_; }
    }

    /// <summary>Field number for the "TransactionID" field.</summary>
    public const int TransactionIDFieldNumber = 2;
    private ulong transactionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong TransactionID {
      get { return transactionID_; }
      set {
        transactionID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VitalLogs);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VitalLogs other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare by count and then element by element in order, so reordered entries make the
      // batches unequal.
      if(!logs_.Equals(other.logs_)) return false;
      if (TransactionID != other.TransactionID) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is XORed in unconditionally, because a list has no zero value to skip.
      hash ^= logs_.GetHashCode();
      if (TransactionID != 0UL) hash ^= TransactionID.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Entries come first, then TransactionID with tag 16 = (2 << 3) | 0. The parser accepts
      // either order, so this order only fixes the byte layout.
      logs_.WriteTo(output, _repeated_logs_codec);
      if (TransactionID != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(TransactionID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each entry, adds one tag byte, a length prefix and that entry's CalculateSize; an
      // empty list adds 0.
      size += logs_.CalculateSize(_repeated_logs_codec);
      if (TransactionID != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TransactionID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VitalLogs other) {
      if (other == null) {
        return;
      }
      // Appends the source's entries after the existing ones; TransactionID is replaced only when
      // the source's value is non-zero.
      logs_.Add(other.logs_);
      if (other.TransactionID != 0UL) {
        TransactionID = other.TransactionID;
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
            // Appends entries, so occurrences of tag 10 spread through the input accumulate in the
            // order read.
            logs_.AddEntriesFrom(input, _repeated_logs_codec);
            break;
          }
          case 16: {
            // A later TransactionID in the input overwrites an earlier one, even when the later
            // value is zero.
            TransactionID = input.ReadUInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
