/*
 * Defines two protobuf messages and their shared descriptor. TokenEntry holds a string identifier
 * and two unsigned counters. Tokens holds two ordered lists of TokenEntry, ActualTokens and
 * HistoryTokens. TokensReflection registers both types in that order, so TokenEntry is
 * MessageTypes[0] and Tokens is MessageTypes[1]. Tokens hands list encoding, decoding, sizing and
 * equality to RepeatedField with one FieldCodec per list, and that codec calls TokenEntry's
 * Parser, WriteTo and CalculateSize for each element. Scalar fields treat zero and the empty
 * string as absent, while both MergeFrom overloads only ever append to the lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  /// <summary>Holder for reflection information generated from tokens.proto</summary>
  public static class TokensReflection {

    #region Descriptor
    /// <summary>File descriptor for tokens.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of TokensReflection. The order of the two GeneratedClrTypeInfo
    /// entries must match the MessageTypes indexes read by TokenEntry.Descriptor (0) and
    /// Tokens.Descriptor (1).
    /// </summary>
    static TokensReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgx0b2tlbnMucHJvdG8SBXBkYXRhIkEKClRva2VuRW50cnkSEwoLVG9rZW5U",
            "eXBlSUQYASABKAkSDwoHRXhwaXJlZBgCIAEoDRINCgVDb3VudBgDIAEoDSJb",
            "CgZUb2tlbnMSJwoMQWN0dWFsVG9rZW5zGAEgAygLMhEucGRhdGEuVG9rZW5F",
            "bnRyeRIoCg1IaXN0b3J5VG9rZW5zGAIgAygLMhEucGRhdGEuVG9rZW5FbnRy",
            "eUIKqgIHTVNQRGF0YWIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.TokenEntry), global::TelteVio.TokenEntry.Parser, new[]{ "TokenTypeID", "Expired", "Count" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Tokens), global::TelteVio.Tokens.Parser, new[]{ "ActualTokens", "HistoryTokens" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class TokenEntry : pb::IMessage<TokenEntry> {
    /// <summary>
    /// Shared parser whose factory gives each parse, including each list element decoded by Tokens,
    /// a fresh TokenEntry.
    /// </summary>
    private static readonly pb::MessageParser<TokenEntry> _parser = new pb::MessageParser<TokenEntry>(() => new TokenEntry());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TokenEntry> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // TokenEntry was registered first, hence index 0.
      get { return global::TelteVio.TokensReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TokenEntry() {
    }

    /// <summary>
    /// The string is shared rather than duplicated; since strings cannot change, the copy still
    /// behaves independently of the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TokenEntry(TokenEntry other) : this() {
      tokenTypeID_ = other.tokenTypeID_;
      expired_ = other.expired_;
      count_ = other.count_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TokenEntry Clone() {
      return new TokenEntry(this);
    }

    /// <summary>Field number for the "TokenTypeID" field.</summary>
    public const int TokenTypeIDFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string and the setter rejects null, so the Length checks below never
    /// meet a null reference.
    /// </summary>
    private string tokenTypeID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TokenTypeID {
      get { return tokenTypeID_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so callers clear the ID by assigning
        // the empty string instead.
        tokenTypeID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Expired" field.</summary>
    public const int ExpiredFieldNumber = 2;
    private uint expired_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Expired {
      get { return expired_; }
      set {
        expired_ = value;
      }
    }

    /// <summary>Field number for the "Count" field.</summary>
    public const int CountFieldNumber = 3;
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TokenEntry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TokenEntry other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares ordinally and case-sensitively.
      if (TokenTypeID != other.TokenTypeID) return false;
      if (Expired != other.Expired) return false;
      if (Count != other.Count) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An empty string, like a zero number, counts as unset and leaves the hash unchanged.
      if (TokenTypeID.Length != 0) hash ^= TokenTypeID.GetHashCode();
      if (Expired != 0) hash ^= Expired.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TokenTypeID.Length != 0) {
        // 10 = (1 << 3) | 2: field 1 with wire type 2 (length-delimited), followed by the string's
        // byte length and its UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(TokenTypeID);
      }
      if (Expired != 0) {
        // 16 and 24 below are fields 2 and 3 as varints.
        output.WriteRawTag(16);
        output.WriteUInt32(Expired);
      }
      if (Count != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Count);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TokenTypeID.Length != 0) {
        // ComputeStringSize covers the length prefix plus the UTF-8 bytes. An ID "abc" costs 1 tag
        // + 1 length + 3 data = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TokenTypeID);
      }
      if (Expired != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Expired);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TokenEntry other) {
      if (other == null) {
        return;
      }
      // An empty source ID does not clear an ID that is already set.
      if (other.TokenTypeID.Length != 0) {
        TokenTypeID = other.TokenTypeID;
      }
      if (other.Expired != 0) {
        Expired = other.Expired;
      }
      if (other.Count != 0) {
        Count = other.Count;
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
            // ReadString consumes the length prefix and decodes that many UTF-8 bytes.
            TokenTypeID = input.ReadString();
            break;
          }
          case 16: {
            Expired = input.ReadUInt32();
            break;
          }
          case 24: {
            Count = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Both lists are readonly fields created with the instance, so ActualTokens and HistoryTokens
  /// are never null and change only through their contents.
  /// </summary>
  public sealed class Tokens : pb::IMessage<Tokens> {
    private static readonly pb::MessageParser<Tokens> _parser = new pb::MessageParser<Tokens>(() => new Tokens());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Tokens> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Tokens was registered second in TokensReflection, hence index 1.
      get { return global::TelteVio.TokensReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tokens() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tokens(Tokens other) : this() {
      // RepeatedField.Clone gives the copy its own list objects, so adding or removing entries on
      // the copy does not change this instance's lists.
      actualTokens_ = other.actualTokens_.Clone();
      historyTokens_ = other.historyTokens_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tokens Clone() {
      return new Tokens(this);
    }

    /// <summary>Field number for the "ActualTokens" field.</summary>
    public const int ActualTokensFieldNumber = 1;
    /// <summary>
    /// The codec's tag 10 = (1 &lt;&lt; 3) | 2. Each entry is written as that tag, a length prefix
    /// and the entry's own encoding, and the same codec reads them back.
    /// </summary>
    private static readonly pb::FieldCodec<global::TelteVio.TokenEntry> _repeated_actualTokens_codec
        = pb::FieldCodec.ForMessage(10, global::TelteVio.TokenEntry.Parser);
    private readonly pbc::RepeatedField<global::TelteVio.TokenEntry> actualTokens_ = new pbc::RepeatedField<global::TelteVio.TokenEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::TelteVio.TokenEntry> ActualTokens {
      get { return actualTokens_; }
    }

    /// <summary>Field number for the "HistoryTokens" field.</summary>
    public const int HistoryTokensFieldNumber = 2;
    /// <summary>
    /// 18 = (2 &lt;&lt; 3) | 2, the length-delimited tag for field 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::TelteVio.TokenEntry> _repeated_historyTokens_codec
        = pb::FieldCodec.ForMessage(18, global::TelteVio.TokenEntry.Parser);
    private readonly pbc::RepeatedField<global::TelteVio.TokenEntry> historyTokens_ = new pbc::RepeatedField<global::TelteVio.TokenEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::TelteVio.TokenEntry> HistoryTokens {
      get { return historyTokens_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Tokens);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Tokens other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares counts and then elements in order using TokenEntry.Equals,
      // so the same entries in a different order compare unequal.
      if(!actualTokens_.Equals(other.actualTokens_)) return false;
      if(!historyTokens_.Equals(other.historyTokens_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // List hashes are XORed in without a presence test, because a list has no zero value to
      // skip.
      hash ^= actualTokens_.GetHashCode();
      hash ^= historyTokens_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // ActualTokens entries are written before HistoryTokens entries. An empty list writes
      // nothing, so an empty Tokens encodes to zero bytes.
      actualTokens_.WriteTo(output, _repeated_actualTokens_codec);
      historyTokens_.WriteTo(output, _repeated_historyTokens_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each entry, counts one tag byte, the length prefix and that entry's CalculateSize
      // result.
      size += actualTokens_.CalculateSize(_repeated_actualTokens_codec);
      size += historyTokens_.CalculateSize(_repeated_historyTokens_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Tokens other) {
      if (other == null) {
        return;
      }
      // Appends the other instance's entries after the existing ones, with no removal of
      // duplicates, so merging the same Tokens twice doubles its entries.
      actualTokens_.Add(other.actualTokens_);
      historyTokens_.Add(other.historyTokens_);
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
            // Appends rather than replaces, so entries from repeated occurrences of tag 10
            // accumulate in the order read.
            actualTokens_.AddEntriesFrom(input, _repeated_actualTokens_codec);
            break;
          }
          case 18: {
            // Same as above for field 2; an entry stays in whichever list its tag selects.
            historyTokens_.AddEntriesFrom(input, _repeated_historyTokens_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
