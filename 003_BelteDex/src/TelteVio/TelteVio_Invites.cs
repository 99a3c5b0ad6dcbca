/*
 * Defines the Invites protobuf message, which stores an invite code, an activation count, a
 * referrer id, a grade id and a referrer-reward flag. It also defines the reflection holder that
 * builds its file descriptor. InvitesReflection's static constructor builds the descriptor once
 * from embedded bytes, and Invites.Descriptor reads entry 0 of it. Invites serializes, parses,
 * merges, compares and hashes its five scalar fields, treating an empty string, zero or false as
 * unset.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  /// <summary>Holder for reflection information generated from invites.proto</summary>
  public static class InvitesReflection {
    #region Descriptor
    /// <summary>File descriptor for invites.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before Descriptor is first read. Reading Invites.Descriptor triggers it, so the
    /// descriptor exists before any Invites needs it.
    /// </summary>
    static InvitesReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1pbnZpdGVzLnByb3RvEgVwZGF0YSKEAQoHSW52aXRlcxISCgpJbnZpdGVD",
            "b2RlGAEgASgJEiIKGkludml0ZUNvZGVBY3RpdmF0aW9uc0NvdW50GAIgASgN",
            "EhIKClJlZmVycmVySUQYAyABKAkSDwoHR3JhZGVJRBgEIAEoDRIcChRSZWZl",
            "cnJlclJld2FyZEdvdHRlbhgFIAEoCEIKqgIHTVNQRGF0YWIGcHJvdG8z"));
      // No dependency descriptors are passed. The five property names bind the Invites type and
      // its Parser to the descriptor's fields, so they must match the properties below and keep
      // the fields' order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Invites), global::TelteVio.Invites.Parser, new[]{ "InviteCode", "InviteCodeActivationsCount", "ReferrerID", "GradeID", "ReferrerRewardGotten" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  public sealed class Invites : pb::IMessage<Invites> {
    private static readonly pb::MessageParser<Invites> _parser = new pb::MessageParser<Invites>(() => new Invites());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Invites> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::TelteVio.InvitesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Invites() {
    }

    /// <summary>
    /// Copies all five fields as values; strings are immutable, so sharing their references with
    /// the source cannot let one message change the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Invites(Invites other) : this() {
      inviteCode_ = other.inviteCode_;
      inviteCodeActivationsCount_ = other.inviteCodeActivationsCount_;
      referrerID_ = other.referrerID_;
      gradeID_ = other.gradeID_;
      referrerRewardGotten_ = other.referrerRewardGotten_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Invites Clone() {
      return new Invites(this);
    }

    /// <summary>Field number for the "InviteCode" field.</summary>
    public const int InviteCodeFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null; together with the CheckNotNull setter,
    /// InviteCode is never null, so the Length checks below cannot throw.
    /// </summary>
    private string inviteCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InviteCode {
      get { return inviteCode_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. To clear the code, assign an empty
        // string, which then counts as unset.
        inviteCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "InviteCodeActivationsCount" field.</summary>
    public const int InviteCodeActivationsCountFieldNumber = 2;
    private uint inviteCodeActivationsCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InviteCodeActivationsCount {
      get { return inviteCodeActivationsCount_; }
      set {
        inviteCodeActivationsCount_ = value;
      }
    }

    /// <summary>Field number for the "ReferrerID" field.</summary>
    public const int ReferrerIDFieldNumber = 3;
    private string referrerID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReferrerID {
      get { return referrerID_; }
      set {
        referrerID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "GradeID" field.</summary>
    public const int GradeIDFieldNumber = 4;
    private uint gradeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GradeID {
      get { return gradeID_; }
      set {
        gradeID_ = value;
      }
    }

    /// <summary>Field number for the "ReferrerRewardGotten" field.</summary>
    public const int ReferrerRewardGottenFieldNumber = 5;
    private bool referrerRewardGotten_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ReferrerRewardGotten {
      get { return referrerRewardGotten_; }
      set {
        referrerRewardGotten_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Invites);
    }

    /// <summary>
    /// Compares all five fields. String comparison is ordinal and case-sensitive, so codes that
    /// differ only in case are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Invites other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InviteCode != other.InviteCode) return false;
      if (InviteCodeActivationsCount != other.InviteCodeActivationsCount) return false;
      if (ReferrerID != other.ReferrerID) return false;
      if (GradeID != other.GradeID) return false;
      if (ReferrerRewardGotten != other.ReferrerRewardGotten) return false;
      return true;
    }

    /// <summary>
    /// Unset fields are skipped, so a default Invites hashes to 1 and equal messages hash the same.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (InviteCode.Length != 0) hash ^= InviteCode.GetHashCode();
      if (InviteCodeActivationsCount != 0) hash ^= InviteCodeActivationsCount.GetHashCode();
      if (ReferrerID.Length != 0) hash ^= ReferrerID.GetHashCode();
      if (GradeID != 0) hash ^= GradeID.GetHashCode();
      if (ReferrerRewardGotten != false) hash ^= ReferrerRewardGotten.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags are (field &lt;&lt; 3) | wire type. The strings use type 2 (10 and 26 for fields 1 and
    /// 3); the numbers and the bool use type 0 (16, 32 and 40 for fields 2, 4 and 5). Default
    /// values are left out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (InviteCode.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(InviteCode);
      }
      if (InviteCodeActivationsCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(InviteCodeActivationsCount);
      }
      if (ReferrerID.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ReferrerID);
      }
      if (GradeID != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(GradeID);
      }
      if (ReferrerRewardGotten != false) {
        output.WriteRawTag(40);
        output.WriteBool(ReferrerRewardGotten);
      }
    }

    /// <summary>
    /// Counts one tag byte per present field plus its payload. For example, InviteCode "ABC" costs
    /// 1 + (1 length byte + 3) = 5 and GradeID 5 costs 1 + 1 = 2, for a total of 7.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (InviteCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InviteCode);
      }
      if (InviteCodeActivationsCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InviteCodeActivationsCount);
      }
      if (ReferrerID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReferrerID);
      }
      if (GradeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GradeID);
      }
      if (ReferrerRewardGotten != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Copies only other's non-default fields, so an empty string, zero or false there never
    /// overwrites a value here; a null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Invites other) {
      if (other == null) {
        return;
      }
      if (other.InviteCode.Length != 0) {
        InviteCode = other.InviteCode;
      }
      if (other.InviteCodeActivationsCount != 0) {
        InviteCodeActivationsCount = other.InviteCodeActivationsCount;
      }
      if (other.ReferrerID.Length != 0) {
        ReferrerID = other.ReferrerID;
      }
      if (other.GradeID != 0) {
        GradeID = other.GradeID;
      }
      if (other.ReferrerRewardGotten != false) {
        ReferrerRewardGotten = other.ReferrerRewardGotten;
      }
    }

    /// <summary>
    /// Each recognized tag overwrites its field, so a field that appears twice keeps the later
    /// value; ReadTag returning 0 marks the end of input.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown fields are skipped without being stored, so they are gone once the message
            // is written back out.
            input.SkipLastField();
            break;
          case 10: {
            InviteCode = input.ReadString();
            break;
          }
          case 16: {
            InviteCodeActivationsCount = input.ReadUInt32();
            break;
          }
          case 26: {
            ReferrerID = input.ReadString();
            break;
          }
          case 32: {
            GradeID = input.ReadUInt32();
            break;
          }
          case 40: {
            ReferrerRewardGotten = input.ReadBool();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
