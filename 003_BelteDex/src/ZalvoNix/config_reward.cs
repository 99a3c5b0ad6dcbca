/*
 * Defines the protobuf message classes Gold, Silver, Token and Chest, which hold unsigned counts
 * (Token also holds a string type ID), and a static class that builds the file descriptor they all
 * share for reflection. ConfigRewardReflection builds that descriptor once in its static
 * constructor, and each message's static Descriptor property reads its own entry from it by
 * position. Each message writes itself with WriteTo, reports its encoded length with
 * CalculateSize, and reads with MergeFrom on a CodedInputStream, which its static Parser drives.
 * Zero and empty values are skipped when writing, sizing, hashing and merging, so an unset field
 * and a zero field cannot be told apart.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

  /// <summary>Holder for reflection information generated from config_reward.proto</summary>
  public static class ConfigRewardReflection {
    #region Descriptor
    /// <summary>File descriptor for config_reward.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property triggers the static constructor first, so callers always get the
      // fully built descriptor, never null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor; every message's Descriptor property reads from
    /// this single shared instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of this class, so the per-message Descriptor getters can
    /// index MessageTypes without any locking or null checks.
    /// </summary>
    static ConfigRewardReflection() {
      // The embedded descriptor bytes are stored as Base64 text split across concatenated literals
      // and decoded to raw bytes here; FromBase64String throws FormatException if the text is
      // altered into invalid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNjb25maWdfcmV3YXJkLnByb3RvEgtjb25maWdfZ2FtZRo2Z2l0aHViLmNv",
            "bS9td2l0a293L2dvLXByb3RvLXZhbGlkYXRvcnMvdmFsaWRhdG9yLnByb3Rv",
            "Ii0KBEdvbGQSFAoER29sZBgBIAEoDUIG4t8fAhAAEg8KB01heEdvbGQYAiAB",
            "KA0iMwoGU2lsdmVyEhYKBlNpbHZlchgDIAEoDUIG4t8fAhAAEhEKCU1heFNp",
            "bHZlchgEIAEoDSJNCgVUb2tlbhIbCgtUb2tlblR5cGVJRBgBIAEoCUIG4t8f",
            "AnAAEhUKBUNvdW50GAIgASgNQgbi3x8CEAASEAoITWF4Q291bnQYAyABKA0i",
            "TQoFQ2hlc3QSGwoLQ2hlc3RUeXBlSUQYASABKA1CBuLfHwIQABIVCgVDb3Vu",
            "dBgCIAEoDUIG4t8fAhAAEhAKCE1heENvdW50GAMgASgNIkkKA0VxcxIZCglF",
            "cXNUeXBlSUQYASABKA1CBuLfHwIQABIVCgVDb3VudBgCIAEoDUIG4t8fAhAA",
            "EhAKCE1heENvdW50GAMgASgNIlcKCkNvbnN1bWFibGUSIAoQQ29uc3VtYWJs",
            "ZVR5cGVJRBgBIAEoDUIG4t8fAhAAEhUKBUNvdW50GAIgASgNQgbi3x8CEAAS",
            "EAoITWF4Q291bnQYAyABKA0iSwoEVW5pdBIaCgpVbml0VHlwZUlEGAEgASgN",
            "Qgbi3x8CEAASFwoFQ291bnQYAiABKA1CCOLfHwQQABgCEg4KBklzUmVudBgD",
            "IAEoCCI4CgVTa2lsbBIbCgtTa2lsbFR5cGVJRBgBIAEoDUIG4t8fAhAAEhIK",
            "ClVuaXRUeXBlSUQYAiABKA0iFAoDQWRzEg0KBU5vQWRzGAEgASgIIuMCCgZS",
            "ZXdhcmQSGQoRUmV3YXJkR3JvdXBUeXBlSUQYASABKA0SHwoER29sZBgCIAEo",
            "CzIRLmNvbmZpZ19nYW1lLkdvbGQSIwoGU2lsdmVyGAMgASgLMhMuY29uZmln",
            "X2dhbWUuU2lsdmVyEiIKBlRva2VucxgEIAMoCzISLmNvbmZpZ19nYW1lLlRv",
            "a2VuEh0KA0VxcxgFIAMoCzIQLmNvbmZpZ19nYW1lLkVxcxIsCgtDb25zdW1h",
            "YmxlcxgGIAMoCzIXLmNvbmZpZ19nYW1lLkNvbnN1bWFibGUSIAoFVW5pdHMY",
            "ByADKAsyES5jb25maWdfZ2FtZS5Vbml0EiIKBkNoZXN0cxgIIAMoCzISLmNv",
            "bmZpZ19nYW1lLkNoZXN0EiIKBlNraWxscxgJIAMoCzISLmNvbmZpZ19nYW1l",
            "LlNraWxsEh0KA0FkcxgKIAEoCzIQLmNvbmZpZ19nYW1lLkFkcyIyCgpSZXdh",
            "cmRMaXN0EiQKB1Jld2FyZHMYASADKAsyEy5jb25maWdfZ2FtZS5SZXdhcmQi",
            "SQoFUHJpY2USDAoER29sZBgBIAEoDRIOCgZTaWx2ZXIYAiABKA0SIgoGVG9r",
            "ZW5zGAMgAygLMhIuY29uZmlnX2dhbWUuVG9rZW5CD6oCDE1TQ29uZmlnR2Ft",
            "ZWIGcHJvdG8z"));
      // Links the decoded bytes to the Validator descriptor they depend on, and maps each message
      // to its CLR type, parser and property names. The order of these entries must match the
      // MessageTypes indexes used by the Descriptor getters below (Gold is 0, Silver 1, Token 2,
      // Chest 3), and the name arrays must match the C# property names, or reflection will bind
      // the wrong members.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Gold), global::ZalvoNix.Gold.Parser, new[]{ "Gold_", "MaxGold" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Silver), global::ZalvoNix.Silver.Parser, new[]{ "Silver_", "MaxSilver" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Token), global::ZalvoNix.Token.Parser, new[]{ "TokenTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Chest), global::ZalvoNix.Chest.Parser, new[]{ "ChestTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Eqs), global::ZalvoNix.Eqs.Parser, new[]{ "EqsTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Consumable), global::ZalvoNix.Consumable.Parser, new[]{ "ConsumableTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Unit), global::ZalvoNix.Unit.Parser, new[]{ "UnitTypeID", "Count", "IsRent" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Skill), global::ZalvoNix.Skill.Parser, new[]{ "SkillTypeID", "UnitTypeID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Ads), global::ZalvoNix.Ads.Parser, new[]{ "NoAds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Reward), global::ZalvoNix.Reward.Parser, new[]{ "RewardGroupTypeID", "Gold", "Silver", "Tokens", "Eqs", "Consumables", "Units", "Chests", "Skills", "Ads" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.RewardList), global::ZalvoNix.RewardList.Parser, new[]{ "Rewards" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.Price), global::ZalvoNix.Price.Parser, new[]{ "Gold", "Silver", "Tokens" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// 골드
  /// </summary>
  public sealed class Gold : pb::IMessage<Gold> {
    /// <summary>
    /// A single shared parser whose factory creates a fresh Gold for each parse; Parser.ParseFrom
    /// then fills that instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Gold> _parser = new pb::MessageParser<Gold>(() => new Gold());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Gold> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the first message in the shared descriptor; it must stay in step with Gold's
      // position in the type-info array of the static constructor.
      get { return global::ZalvoNix.ConfigRewardReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gold() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gold(Gold other) : this() {
      // Both fields are uint values, so this copy shares no state with other and later changes to
      // either object stay separate.
      gold_ = other.gold_;
      maxGold_ = other.maxGold_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gold Clone() {
      // Clone goes through the copy constructor, so it returns a new, independent instance with
      // the same two values.
      return new Gold(this);
    }

    /// <summary>Field number for the "Gold" field.</summary>
    public const int Gold_FieldNumber = 1;
    /// <summary>
    /// Defaults to 0, which the serializer treats as unset: a Gold with both fields at 0 encodes to
    /// zero bytes.
    /// </summary>
    private uint gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Gold_ {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "MaxGold" field.</summary>
    public const int MaxGoldFieldNumber = 2;
    private uint maxGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxGold {
      get { return maxGold_; }
      set {
        maxGold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any non-Gold object, and the typed overload returns false for
      // null, so comparing with another type is simply unequal.
      return Equals(other as Gold);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Gold other) {
      // Handles null first so that the field comparisons below never dereference a null other.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality is by value over both fields; two separately parsed messages with the same
      // numbers compare equal.
      if (Gold_ != other.Gold_) return false;
      if (MaxGold != other.MaxGold) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field; uint hashes equal their value, so
      // Gold_=5 and MaxGold=0 give 1 ^ 5 = 4. Skipping zeros keeps this in step with Equals,
      // because equal messages have the same non-zero fields.
      int hash = 1;
      if (Gold_ != 0) hash ^= Gold_.GetHashCode();
      if (MaxGold != 0) hash ^= MaxGold.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Formats the message as diagnostic JSON through the shared descriptor; this is meant for
      // logging and debugging, not as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero values are not written at all, following proto3 default semantics; a reader sees a
      // missing field and leaves it at 0.
      if (Gold_ != 0) {
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): (1 << 3) | 0
        // = 8. MaxGold's tag 16 is (2 << 3) | 0 in the same way.
        output.WriteRawTag(8);
        output.WriteUInt32(Gold_);
      }
      if (MaxGold != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(MaxGold);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This must cover exactly what WriteTo emits, so its zero checks mirror WriteTo's; callers
      // use the result to size buffers before writing.
      int size = 0;
      if (Gold_ != 0) {
        // One byte for the tag, since every tag here is below 128, plus the varint length of the
        // value. For example, 300 needs 9 bits, which is two 7-bit varint groups, so this field
        // adds 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Gold_);
      }
      if (MaxGold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxGold);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Gold other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-zero fields overwrite, so merging can never reset a field back to 0; to clear a
      // value, set the property directly.
      if (other.Gold_ != 0) {
        Gold_ = other.Gold_;
      }
      if (other.MaxGold != 0) {
        MaxGold = other.MaxGold;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. When a field number
      // appears more than once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags not listed below are skipped through SkipLastField, so unrecognised fields in the
          // input are dropped instead of stopping the parse.
          default:
            input.SkipLastField();
            break;
          // Matches the tags emitted by WriteTo: 8 is field 1 as a varint.
          case 8: {
            Gold_ = input.ReadUInt32();
            break;
          }
          // 16 is field 2 as a varint; any other wire type for field 2 produces a different tag
          // and goes to the default branch.
          case 16: {
            MaxGold = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 실버
  /// </summary>
  public sealed class Silver : pb::IMessage<Silver> {
    private static readonly pb::MessageParser<Silver> _parser = new pb::MessageParser<Silver>(() => new Silver());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Silver> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 of the shared descriptor's message list; it must match Silver's position in the
      // type-info array.
      get { return global::ZalvoNix.ConfigRewardReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Silver() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Silver(Silver other) : this() {
      // Copies two uint fields by value, so the clone is independent of the source.
      silver_ = other.silver_;
      maxSilver_ = other.maxSilver_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Silver Clone() {
      return new Silver(this);
    }

    /// <summary>Field number for the "Silver" field.</summary>
    public const int Silver_FieldNumber = 3;
    /// <summary>
    /// Field numbers 3 and 4 are used here instead of 1 and 2, so this message's tags differ from
    /// Gold's even though the layout is the same.
    /// </summary>
    private uint silver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Silver_ {
      get { return silver_; }
      set {
        silver_ = value;
      }
    }

    /// <summary>Field number for the "MaxSilver" field.</summary>
    public const int MaxSilverFieldNumber = 4;
    private uint maxSilver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxSilver {
      get { return maxSilver_; }
      set {
        maxSilver_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Silver);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Silver other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Value equality over both fields, after the null and same-reference shortcuts above.
      if (Silver_ != other.Silver_) return false;
      if (MaxSilver != other.MaxSilver) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Same scheme as Gold: start at 1 and XOR in each non-zero field. For example, Silver_=2 and
      // MaxSilver=7 give 1 ^ 2 ^ 7 = 4.
      if (Silver_ != 0) hash ^= Silver_.GetHashCode();
      if (MaxSilver != 0) hash ^= MaxSilver.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Silver_ != 0) {
        // 24 is (3 << 3) | 0 for Silver_, and 32 is (4 << 3) | 0 for MaxSilver; zero values are
        // left out.
        output.WriteRawTag(24);
        output.WriteUInt32(Silver_);
      }
      if (MaxSilver != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(MaxSilver);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each non-zero field costs one tag byte plus its varint length, for example 2 bytes for any
      // value from 1 to 127.
      if (Silver_ != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Silver_);
      }
      if (MaxSilver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxSilver);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Silver other) {
      if (other == null) {
        return;
      }
      // Only non-zero values from other replace the current ones, so a zero in other keeps this
      // object's existing value.
      if (other.Silver_ != 0) {
        Silver_ = other.Silver_;
      }
      if (other.MaxSilver != 0) {
        MaxSilver = other.MaxSilver;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag/value pairs until ReadTag returns 0; the cases must use the same tags as WriteTo
      // (24 and 32).
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // A Gold-encoded payload, with tags 8 and 16, falls into the default branch here and is
          // skipped, leaving both fields at 0.
          case 24: {
            Silver_ = input.ReadUInt32();
            break;
          }
          case 32: {
            MaxSilver = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 증표
  /// </summary>
  public sealed class Token : pb::IMessage<Token> {
    private static readonly pb::MessageParser<Token> _parser = new pb::MessageParser<Token>(() => new Token());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Token> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 of the shared descriptor; it must stay aligned with Token's entry in the type-info
      // array.
      get { return global::ZalvoNix.ConfigRewardReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Token() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Token(Token other) : this() {
      // The string is copied by reference, which is harmless because .NET strings are immutable;
      // the two uint counts are copied by value.
      tokenTypeID_ = other.tokenTypeID_;
      count_ = other.count_;
      maxCount_ = other.maxCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Token Clone() {
      return new Token(this);
    }

    /// <summary>Field number for the "TokenTypeID" field.</summary>
    public const int TokenTypeIDFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in hashing, writing, sizing
    /// and merging never meet a null.
    /// </summary>
    private string tokenTypeID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TokenTypeID {
      get { return tokenTypeID_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the field non-null; use
        // an empty string to mean unset.
        tokenTypeID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Count" field.</summary>
    public const int CountFieldNumber = 2;
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "MaxCount" field.</summary>
    public const int MaxCountFieldNumber = 3;
    private uint maxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxCount {
      get { return maxCount_; }
      set {
        maxCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Token);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Token other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String inequality here compares characters ordinally, so type IDs that differ only in case
      // are not equal.
      if (TokenTypeID != other.TokenTypeID) return false;
      if (Count != other.Count) return false;
      if (MaxCount != other.MaxCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An empty TokenTypeID is skipped like a zero count, so a default Token hashes to 1.
      if (TokenTypeID.Length != 0) hash ^= TokenTypeID.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (MaxCount != 0) hash ^= MaxCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty string is not written, just as zero numbers are not.
      if (TokenTypeID.Length != 0) {
        // Tag 10 is (1 << 3) | 2, where wire type 2 is length-delimited, because TokenTypeID is a
        // string; Count and MaxCount use varint tags 16 and 24.
        output.WriteRawTag(10);
        output.WriteString(TokenTypeID);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Count);
      }
      if (MaxCount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(MaxCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TokenTypeID.Length != 0) {
        // ComputeStringSize covers the length prefix plus the UTF-8 bytes; for example "ab" is 1
        // length byte plus 2 data bytes, and with the tag byte the field totals 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TokenTypeID);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (MaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Token other) {
      if (other == null) {
        return;
      }
      // Non-empty strings and non-zero counts overwrite; an empty TokenTypeID in other leaves the
      // current value in place.
      if (other.TokenTypeID.Length != 0) {
        TokenTypeID = other.TokenTypeID;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.MaxCount != 0) {
        MaxCount = other.MaxCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until end of input; tags 10, 16 and 24 mirror WriteTo, and everything else is
      // skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // ReadString decodes the length-prefixed UTF-8 bytes; the result is assigned through the
          // property setter, so the non-null rule still applies.
          case 10: {
            TokenTypeID = input.ReadString();
            break;
          }
          case 16: {
            Count = input.ReadUInt32();
            break;
          }
          case 24: {
            MaxCount = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 상자
  /// </summary>
  public sealed class Chest : pb::IMessage<Chest> {
    private static readonly pb::MessageParser<Chest> _parser = new pb::MessageParser<Chest>(() => new Chest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Chest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 of the shared descriptor; it must match Chest's position in the type-info array.
      get { return global::ZalvoNix.ConfigRewardReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chest(Chest other) : this() {
      // All three fields are uint and are copied by value.
      chestTypeID_ = other.chestTypeID_;
      count_ = other.count_;
      maxCount_ = other.maxCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chest Clone() {
      return new Chest(this);
    }

    /// <summary>Field number for the "ChestTypeID" field.</summary>
    public const int ChestTypeIDFieldNumber = 1;
    /// <summary>
    /// Unlike TokenTypeID, this type ID is a uint, so its tag is the varint 8 rather than 10, and 0
    /// counts as unset.
    /// </summary>
    private uint chestTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestTypeID {
      get { return chestTypeID_; }
      set {
        chestTypeID_ = value;
      }
    }

    /// <summary>Field number for the "Count" field.</summary>
    public const int CountFieldNumber = 2;
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "MaxCount" field.</summary>
    public const int MaxCountFieldNumber = 3;
    private uint maxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxCount {
      get { return maxCount_; }
      set {
        maxCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChestTypeID != other.ChestTypeID) return false;
      if (Count != other.Count) return false;
      if (MaxCount != other.MaxCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR hashing of the non-zero fields, starting from 1. For example, ChestTypeID=3, Count=1
      // and MaxCount=0 give 1 ^ 3 ^ 1 = 3.
      if (ChestTypeID != 0) hash ^= ChestTypeID.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (MaxCount != 0) hash ^= MaxCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChestTypeID != 0) {
        // 8, 16 and 24 are fields 1, 2 and 3 as varints, the same tags that Token uses for its two
        // counts.
        output.WriteRawTag(8);
        output.WriteUInt32(ChestTypeID);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Count);
      }
      if (MaxCount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(MaxCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ChestTypeID != 0) {
        // Mirrors WriteTo's zero checks so the computed size equals the number of bytes actually
        // written.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestTypeID);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (MaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chest other) {
      if (other == null) {
        return;
      }
      // Non-zero-only overwrite, as in the other messages: merging cannot set any of the three
      // fields back to 0.
      if (other.ChestTypeID != 0) {
        ChestTypeID = other.ChestTypeID;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.MaxCount != 0) {
        MaxCount = other.MaxCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; unknown tags are skipped, and a repeated field keeps the
      // last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ChestTypeID = input.ReadUInt32();
            break;
          }
          case 16: {
            Count = input.ReadUInt32();
            break;
          }
          case 24: {
            MaxCount = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
