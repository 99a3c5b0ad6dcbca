/*
 * Defines Stats, a protobuf message of eight unsigned 32-bit counters, and StatsReflection, which
 * builds the message descriptor from the embedded serialized descriptor bytes. Stats.Parser
 * creates empty instances and fills them through MergeFrom(CodedInputStream). WriteTo and
 * CalculateSize walk the same fields in field-number order and skip any field equal to zero, so a
 * default instance encodes to zero bytes. Equals, GetHashCode and MergeFrom(Stats) also treat zero
 * as unset, so a merge can replace a counter but never reset it to zero. Stats.Descriptor reads
 * StatsReflection.Descriptor, whose static constructor the runtime runs on first access.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  /// <summary>Holder for reflection information generated from stats.proto</summary>
  public static class StatsReflection {

    #region Descriptor
    /// <summary>File descriptor for stats.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor below; every Descriptor getter in this file reads
    /// this field.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of StatsReflection. It decodes the base64 text into
    /// descriptor bytes and registers Stats with its parser and eight property names. Reflection
    /// uses those names to find the C# properties, so renaming a property without updating the
    /// array breaks the match.
    /// </summary>
    static StatsReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtzdGF0cy5wcm90bxIFcGRhdGEipQEKBVN0YXRzEgwKBEdvbGQYASABKA0S",
            "EQoJVG90YWxHb2xkGAIgASgNEg4KBlNpbHZlchgDIAEoDRITCgtUb3RhbFNp",
            "bHZlchgEIAEoDRITCgtHb2xkMlNpbHZlchgFIAEoDRIUCgxCYXR0bGVzQ291",
            "bnQYBiABKA0SFAoMSW5CYXR0bGVUaW1lGAcgASgNEhUKDUxvZ2luVW5peFRp",
            "bWUYCCABKA1CCqoCB01TUERhdGFiBnByb3RvMw=="));
      // The empty FileDescriptor array means this descriptor depends on no other files, and Stats
      // is the only message type registered here.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Stats), global::TelteVio.Stats.Parser, new[]{ "Gold", "TotalGold", "Silver", "TotalSilver", "Gold2Silver", "BattlesCount", "InBattleTime", "LoginUnixTime" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class Stats : pb::IMessage<Stats> {
    /// <summary>
    /// One parser shared by all callers; its factory hands each parse a fresh Stats, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<Stats> _parser = new pb::MessageParser<Stats>(() => new Stats());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Stats> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 because Stats is the first and only message type registered in StatsReflection.
      get { return global::TelteVio.StatsReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stats() {
    }

    /// <summary>
    /// All eight fields are uint values, so this field-by-field copy yields a fully independent
    /// instance; Clone relies on it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stats(Stats other) : this() {
      gold_ = other.gold_;
      totalGold_ = other.totalGold_;
      silver_ = other.silver_;
      totalSilver_ = other.totalSilver_;
      gold2Silver_ = other.gold2Silver_;
      battlesCount_ = other.battlesCount_;
      inBattleTime_ = other.inBattleTime_;
      loginUnixTime_ = other.loginUnixTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stats Clone() {
      return new Stats(this);
    }

    /// <summary>Field number for the "Gold" field.</summary>
    public const int GoldFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and the absent value: WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom skip a counter while it is zero.
    /// </summary>
    private uint gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "TotalGold" field.</summary>
    public const int TotalGoldFieldNumber = 2;
    private uint totalGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TotalGold {
      get { return totalGold_; }
      set {
        totalGold_ = value;
      }
    }

    /// <summary>Field number for the "Silver" field.</summary>
    public const int SilverFieldNumber = 3;
    private uint silver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Silver {
      get { return silver_; }
      set {
        silver_ = value;
      }
    }

    /// <summary>Field number for the "TotalSilver" field.</summary>
    public const int TotalSilverFieldNumber = 4;
    private uint totalSilver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TotalSilver {
      get { return totalSilver_; }
      set {
        totalSilver_ = value;
      }
    }

    /// <summary>Field number for the "Gold2Silver" field.</summary>
    public const int Gold2SilverFieldNumber = 5;
    private uint gold2Silver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Gold2Silver {
      get { return gold2Silver_; }
      set {
        gold2Silver_ = value;
      }
    }

    /// <summary>Field number for the "BattlesCount" field.</summary>
    public const int BattlesCountFieldNumber = 6;
    private uint battlesCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BattlesCount {
      get { return battlesCount_; }
      set {
        battlesCount_ = value;
      }
    }

    /// <summary>Field number for the "InBattleTime" field.</summary>
    public const int InBattleTimeFieldNumber = 7;
    private uint inBattleTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InBattleTime {
      get { return inBattleTime_; }
      set {
        inBattleTime_ = value;
      }
    }

    /// <summary>Field number for the "LoginUnixTime" field.</summary>
    public const int LoginUnixTimeFieldNumber = 8;
    private uint loginUnixTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoginUnixTime {
      get { return loginUnixTime_; }
      set {
        loginUnixTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not a Stats, null included, becomes null through 'as' and therefore
      // compares unequal.
      return Equals(other as Stats);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Stats other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all eight counters; the order only decides which mismatch ends the check first.
      if (Gold != other.Gold) return false;
      if (TotalGold != other.TotalGold) return false;
      if (Silver != other.Silver) return false;
      if (TotalSilver != other.TotalSilver) return false;
      if (Gold2Silver != other.Gold2Silver) return false;
      if (BattlesCount != other.BattlesCount) return false;
      if (InBattleTime != other.InBattleTime) return false;
      if (LoginUnixTime != other.LoginUnixTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-zero fields, so a default instance hashes to 1 and
      // instances equal under Equals always get equal hashes.
      int hash = 1;
      if (Gold != 0) hash ^= Gold.GetHashCode();
      if (TotalGold != 0) hash ^= TotalGold.GetHashCode();
      if (Silver != 0) hash ^= Silver.GetHashCode();
      if (TotalSilver != 0) hash ^= TotalSilver.GetHashCode();
      if (Gold2Silver != 0) hash ^= Gold2Silver.GetHashCode();
      if (BattlesCount != 0) hash ^= BattlesCount.GetHashCode();
      if (InBattleTime != 0) hash ^= InBattleTime.GetHashCode();
      if (LoginUnixTime != 0) hash ^= LoginUnixTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits, OR'd with wire type 0 (varint): Gold
      // is field 1, giving (1 << 3) | 0 = 8. Each later field adds 8, up to 64 for field 8.
      if (Gold != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Gold);
      }
      if (TotalGold != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(TotalGold);
      }
      if (Silver != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Silver);
      }
      if (TotalSilver != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(TotalSilver);
      }
      if (Gold2Silver != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Gold2Silver);
      }
      if (BattlesCount != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(BattlesCount);
      }
      if (InBattleTime != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(InBattleTime);
      }
      if (LoginUnixTime != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(LoginUnixTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Sums exactly the bytes WriteTo would emit, so the two methods must test the same
      // conditions.
      int size = 0;
      if (Gold != 0) {
        // One tag byte, since every field number here is at most 15, plus the varint length of the
        // value. Example: Gold = 300 needs 2 varint bytes, so it adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Gold);
      }
      if (TotalGold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalGold);
      }
      if (Silver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Silver);
      }
      if (TotalSilver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalSilver);
      }
      if (Gold2Silver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Gold2Silver);
      }
      if (BattlesCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BattlesCount);
      }
      if (InBattleTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InBattleTime);
      }
      if (LoginUnixTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LoginUnixTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Stats other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so merging a source with Gold = 0 leaves this Gold
      // as it was.
      if (other.Gold != 0) {
        Gold = other.Gold;
      }
      if (other.TotalGold != 0) {
        TotalGold = other.TotalGold;
      }
      if (other.Silver != 0) {
        Silver = other.Silver;
      }
      if (other.TotalSilver != 0) {
        TotalSilver = other.TotalSilver;
      }
      if (other.Gold2Silver != 0) {
        Gold2Silver = other.Gold2Silver;
      }
      if (other.BattlesCount != 0) {
        BattlesCount = other.BattlesCount;
      }
      if (other.InBattleTime != 0) {
        InBattleTime = other.InBattleTime;
      }
      if (other.LoginUnixTime != 0) {
        LoginUnixTime = other.LoginUnixTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears twice
      // keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags matching no case are read past and dropped. This covers unknown field numbers
            // and known numbers that arrive with a different wire type.
            input.SkipLastField();
            break;
          // 8 = (1 << 3) | 0: field 1 encoded as a varint.
          case 8: {
            Gold = input.ReadUInt32();
            break;
          }
          case 16: {
            TotalGold = input.ReadUInt32();
            break;
          }
          case 24: {
            Silver = input.ReadUInt32();
            break;
          }
          case 32: {
            TotalSilver = input.ReadUInt32();
            break;
          }
          case 40: {
            Gold2Silver = input.ReadUInt32();
            break;
          }
          case 48: {
            BattlesCount = input.ReadUInt32();
            break;
          }
          case 56: {
            InBattleTime = input.ReadUInt32();
            break;
          }
          case 64: {
            LoginUnixTime = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
