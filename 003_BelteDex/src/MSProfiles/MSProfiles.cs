/*
 * Defines protobuf message classes for a profiles service, plus a reflection holder that builds
 * their shared file descriptor from an embedded Base64 blob. Each message class finds its own
 * descriptor by indexing into that file descriptor's message list. So the order of entries in the
 * static constructor's type-info array has to match those indices. Messages are written through
 * WriteTo and sized by CalculateSize, which must agree byte for byte, and read back by MergeFrom
 * over a CodedInputStream. Fields holding zero or empty values are never written.
 * GetProfileResponse also exposes a lazily parsed PData view over its raw Profile bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace MSProfiles {

  /// <summary>
  /// Holder for reflection information generated from profiles.proto
  /// </summary>
  public static partial class ProfilesReflection {

    #region Descriptor
    /// <summary>File descriptor for profiles.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property first runs the static constructor. Every message Descriptor getter
      // that goes through here therefore sees a fully built descriptor, never null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once in the static constructor and not reassigned anywhere.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of ProfilesReflection. It turns the embedded text into bytes
    /// and registers the message classes against the parsed descriptor.
    /// </summary>
    static ProfilesReflection() {
      // The concatenated fragments form one Base64 string holding the serialized descriptor that
      // FromGeneratedCode parses. Altering any fragment breaks decoding or parsing, and the class
      // then fails to initialize.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5wcm9maWxlcy5wcm90bxIIcHJvZmlsZXMaNmdpdGh1Yi5jb20vbXdpdGtv",
            "dy9nby1wcm90by12YWxpZGF0b3JzL3ZhbGlkYXRvci5wcm90byJcChZPbldh",
            "dGNoaW5nRW5kZWRSZXF1ZXN0Eh0KDVRyYW5zYWN0aW9uSUQYASABKAlCBuLf",
            "HwJwChIRCglBZHNUeXBlSUQYAiABKA0SEAoIQXBwcm92ZWQYAyABKAUiKgoX",
            "T25XYXRjaGluZ0VuZGVkUmVzcG9uc2USDwoHUmV3YXJkcxgBIAEoDCJeChhP",
            "bldhdGNoaW5nU3RhcnRlZFJlcXVlc3QSHQoNVHJhbnNhY3Rpb25JRBgBIAEo",
            "CUIG4t8fAnAKEhEKCUFkc1R5cGVJRBgCIAEoDRIQCghBcHByb3ZlZBgDIAEo",
            "BSIbChlPbldhdGNoaW5nU3RhcnRlZFJlc3BvbnNlIiIKEUdldFByb2ZpbGVS",
            "ZXF1ZXN0Eg0KBUVtcHR5GAEgASgJIiUKEkdldFByb2ZpbGVSZXNwb25zZRIP",
            "CgdQcm9maWxlGAEgASgMIisKEUNoYW5nZU5hbWVSZXF1ZXN0EhYKBE5hbWUY",
            "ASABKAlCCOLfHwRwA3hBIhQKEkNoYW5nZU5hbWVSZXNwb25zZSIvChVDaGFu",
            "Z2VMYW5ndWFnZVJlcXVlc3QSFgoETGFuZxgBIAEoCUII4t8fBHABeCsiGAoW",
            "Q2hhbmdlTGFuZ3VhZ2VSZXNwb25zZSIuChNDaGFuZ2VSZWdpb25SZXF1ZXN0",
            "EhcKBlJlZ2lvbhgBIAEoCUIH4t8fA4ABAiIWChRDaGFuZ2VSZWdpb25SZXNw",
            "b25zZSIsChBTZXRSYXRpbmdSZXF1ZXN0EhgKBlJhdGluZxgBIAEoDUII4t8f",
            "BHAAeAYiEwoRU2V0UmF0aW5nUmVzcG9uc2UiIQoQVGVzdEV2ZW50UmVxdWVz",
            "dBINCgVFbXB0eRgBIAEoCSITChFUZXN0RXZlbnRSZXNwb25zZSJjChtNYWtl",
            "SW50ZXJuYWxQdXJjaGFzZVJlcXVlc3QSFwoFTG90SUQYASABKAlCCOLfHwRw",
            "AXgrEhwKCVByb2R1Y3RJRBgCIAEoCUIJ4t8fBXABeIEBEg0KBUNyYzMyGAMg",
            "ASgNIi8KHE1ha2VJbnRlcm5hbFB1cmNoYXNlUmVzcG9uc2USDwoHUmV3YXJk",
            "cxgBIAEoDCKUAQobTWFrZUV4dGVybmFsUHVyY2hhc2VSZXF1ZXN0EhcKBUxv",
            "dElEGAEgASgJQgji3x8EcAF4KxIcCglQcm9kdWN0SUQYAiABKAlCCeLfHwVw",
            "AXiBARIbCgdSZWNlaXB0GAMgASgJQgri3x8GcAF4sOoBEhIKCklzUmVzdG9y",
            "ZWQYBCABKAgSDQoFQ3JjMzIYBSABKA0iLwocTWFrZUV4dGVybmFsUHVyY2hh",
            "c2VSZXNwb25zZRIPCgdSZXdhcmRzGAEgASgMIicKEE9wZW5DaGVzdFJlcXVl",
            "c3QSEwoLQ2hlc3RUeXBlSUQYASABKA0iJAoRT3BlbkNoZXN0UmVzcG9uc2US",
            "DwoHUmV3YXJkcxgBIAEoDCIjChJSZU9wZW5DaGVzdFJlcXVlc3QSDQoFRW1w",
            "dHkYASABKAkiJgoTUmVPcGVuQ2hlc3RSZXNwb25zZRIPCgdSZXdhcmRzGAEg",
            "ASgMIikKGEdldFJlZmVycmFsUmV3YXJkUmVxdWVzdBINCgVFbXB0eRgBIAEo",
            "CSIsChlHZXRSZWZlcnJhbFJld2FyZFJlc3BvbnNlEg8KB1Jld2FyZHMYASAB",
            "KAwiQgoVUHJvY2Vzc0NvbW1hbmRSZXF1ZXN0EgwKBFR5cGUYASABKA0SCgoC",
            "SUQYAiABKA0SDwoHUGF5bG9hZBgDIAEoDCJDChZQcm9jZXNzQ29tbWFuZFJl",
            "c3BvbnNlEgwKBFR5cGUYASABKA0SCgoCSUQYAiABKA0SDwoHUGF5bG9hZBgD",
            "IAEoDCJPChtQcm9jZXNzQ29tbWFuZHNCYXRjaFJlcXVlc3QSMAoHQmF0Y2hl",
            "cxgBIAMoCzIfLnByb2ZpbGVzLlByb2Nlc3NDb21tYW5kUmVxdWVzdCJRChxQ",
            "cm9jZXNzQ29tbWFuZHNCYXRjaFJlc3BvbnNlEjEKB0JhdGNoZXMYASADKAsy",
            "IC5wcm9maWxlcy5Qcm9jZXNzQ29tbWFuZFJlc3BvbnNlMrMJCghQcm9maWxl",
            "cxJJCgpHZXRQcm9maWxlEhsucHJvZmlsZXMuR2V0UHJvZmlsZVJlcXVlc3Qa",
            "HC5wcm9maWxlcy5HZXRQcm9maWxlUmVzcG9uc2UiABJJCgpDaGFuZ2VOYW1l",
            "EhsucHJvZmlsZXMuQ2hhbmdlTmFtZVJlcXVlc3QaHC5wcm9maWxlcy5DaGFu",
            "Z2VOYW1lUmVzcG9uc2UiABJVCg5DaGFuZ2VMYW5ndWFnZRIfLnByb2ZpbGVz",
            "LkNoYW5nZUxhbmd1YWdlUmVxdWVzdBogLnByb2ZpbGVzLkNoYW5nZUxhbmd1",
            "YWdlUmVzcG9uc2UiABJPCgxDaGFuZ2VSZWdpb24SHS5wcm9maWxlcy5DaGFu",
            "Z2VSZWdpb25SZXF1ZXN0Gh4ucHJvZmlsZXMuQ2hhbmdlUmVnaW9uUmVzcG9u",
            "c2UiABJGCglTZXRSYXRpbmcSGi5wcm9maWxlcy5TZXRSYXRpbmdSZXF1ZXN0",
            "GhsucHJvZmlsZXMuU2V0UmF0aW5nUmVzcG9uc2UiABJcChFPbldhdGNoaW5n",
            "U3RhcnRlZBIiLnByb2ZpbGVzLk9uV2F0Y2hpbmdTdGFydGVkUmVxdWVzdBoj",
            "LnByb2ZpbGVzLk9uV2F0Y2hpbmdTdGFydGVkUmVzcG9uc2USVgoPT25XYXRj",
            "aGluZ0VuZGVkEiAucHJvZmlsZXMuT25XYXRjaGluZ0VuZGVkUmVxdWVzdBoh",
            "LnByb2ZpbGVzLk9uV2F0Y2hpbmdFbmRlZFJlc3BvbnNlEmUKFE1ha2VJbnRl",
            "cm5hbFB1cmNoYXNlEiUucHJvZmlsZXMuTWFrZUludGVybmFsUHVyY2hhc2VS",
            "ZXF1ZXN0GiYucHJvZmlsZXMuTWFrZUludGVybmFsUHVyY2hhc2VSZXNwb25z",
            "ZRJlChRNYWtlRXh0ZXJuYWxQdXJjaGFzZRIlLnByb2ZpbGVzLk1ha2VFeHRl",
            "cm5hbFB1cmNoYXNlUmVxdWVzdBomLnByb2ZpbGVzLk1ha2VFeHRlcm5hbFB1",
            "cmNoYXNlUmVzcG9uc2USRAoJT3BlbkNoZXN0EhoucHJvZmlsZXMuT3BlbkNo",
            "ZXN0UmVxdWVzdBobLnByb2ZpbGVzLk9wZW5DaGVzdFJlc3BvbnNlEkoKC1Jl",
            "T3BlbkNoZXN0EhwucHJvZmlsZXMuUmVPcGVuQ2hlc3RSZXF1ZXN0Gh0ucHJv",
            "ZmlsZXMuUmVPcGVuQ2hlc3RSZXNwb25zZRJcChFHZXRSZWZlcnJhbFJld2Fy",
            "ZBIiLnByb2ZpbGVzLkdldFJlZmVycmFsUmV3YXJkUmVxdWVzdBojLnByb2Zp",
            "bGVzLkdldFJlZmVycmFsUmV3YXJkUmVzcG9uc2USRAoJVGVzdEV2ZW50Ehou",
            "cHJvZmlsZXMuVGVzdEV2ZW50UmVxdWVzdBobLnByb2ZpbGVzLlRlc3RFdmVu",
            "dFJlc3BvbnNlEmcKFFByb2Nlc3NDb21tYW5kc0JhdGNoEiUucHJvZmlsZXMu",
            "UHJvY2Vzc0NvbW1hbmRzQmF0Y2hSZXF1ZXN0GiYucHJvZmlsZXMuUHJvY2Vz",
            "c0NvbW1hbmRzQmF0Y2hSZXNwb25zZSIAQg2qAgpNU1Byb2ZpbGVzYgZwcm90",
            "bzM="));
      // The dependency array references ValidatorReflection.Descriptor, so that descriptor is
      // built first and must resolve. The outer GeneratedClrTypeInfo has a null CLR type because
      // it describes the file itself. Each inner entry binds one message class, its Parser and its
      // property names, in descriptor order. OnWatchingEndedRequest is entry 0 and
      // GetProfileResponse is entry 5, matching the indices their Descriptor getters use. A null
      // name array marks a message with no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.OnWatchingEndedRequest), global::MSProfiles.OnWatchingEndedRequest.Parser, new[]{ "TransactionID", "AdsTypeID", "Approved" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.OnWatchingEndedResponse), global::MSProfiles.OnWatchingEndedResponse.Parser, new[]{ "Rewards" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.OnWatchingStartedRequest), global::MSProfiles.OnWatchingStartedRequest.Parser, new[]{ "TransactionID", "AdsTypeID", "Approved" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.OnWatchingStartedResponse), global::MSProfiles.OnWatchingStartedResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.GetProfileRequest), global::MSProfiles.GetProfileRequest.Parser, new[]{ "Empty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.GetProfileResponse), global::MSProfiles.GetProfileResponse.Parser, new[]{ "Profile" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ChangeNameRequest), global::MSProfiles.ChangeNameRequest.Parser, new[]{ "Name" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ChangeNameResponse), global::MSProfiles.ChangeNameResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ChangeLanguageRequest), global::MSProfiles.ChangeLanguageRequest.Parser, new[]{ "Lang" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ChangeLanguageResponse), global::MSProfiles.ChangeLanguageResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ChangeRegionRequest), global::MSProfiles.ChangeRegionRequest.Parser, new[]{ "Region" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ChangeRegionResponse), global::MSProfiles.ChangeRegionResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.SetRatingRequest), global::MSProfiles.SetRatingRequest.Parser, new[]{ "Rating" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.SetRatingResponse), global::MSProfiles.SetRatingResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.TestEventRequest), global::MSProfiles.TestEventRequest.Parser, new[]{ "Empty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.TestEventResponse), global::MSProfiles.TestEventResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.MakeInternalPurchaseRequest), global::MSProfiles.MakeInternalPurchaseRequest.Parser, new[]{ "LotID", "ProductID", "Crc32" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.MakeInternalPurchaseResponse), global::MSProfiles.MakeInternalPurchaseResponse.Parser, new[]{ "Rewards" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.MakeExternalPurchaseRequest), global::MSProfiles.MakeExternalPurchaseRequest.Parser, new[]{ "LotID", "ProductID", "Receipt", "IsRestored", "Crc32" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.MakeExternalPurchaseResponse), global::MSProfiles.MakeExternalPurchaseResponse.Parser, new[]{ "Rewards" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.OpenChestRequest), global::MSProfiles.OpenChestRequest.Parser, new[]{ "ChestTypeID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.OpenChestResponse), global::MSProfiles.OpenChestResponse.Parser, new[]{ "Rewards" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ReOpenChestRequest), global::MSProfiles.ReOpenChestRequest.Parser, new[]{ "Empty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ReOpenChestResponse), global::MSProfiles.ReOpenChestResponse.Parser, new[]{ "Rewards" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.GetReferralRewardRequest), global::MSProfiles.GetReferralRewardRequest.Parser, new[]{ "Empty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.GetReferralRewardResponse), global::MSProfiles.GetReferralRewardResponse.Parser, new[]{ "Rewards" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ProcessCommandRequest), global::MSProfiles.ProcessCommandRequest.Parser, new[]{ "Type", "ID", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ProcessCommandResponse), global::MSProfiles.ProcessCommandResponse.Parser, new[]{ "Type", "ID", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ProcessCommandsBatchRequest), global::MSProfiles.ProcessCommandsBatchRequest.Parser, new[]{ "Batches" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MSProfiles.ProcessCommandsBatchResponse), global::MSProfiles.ProcessCommandsBatchResponse.Parser, new[]{ "Batches" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  public sealed partial class OnWatchingEndedRequest : pb::IMessage<OnWatchingEndedRequest>
  {
    /// <summary>
    /// One parser instance is shared by all callers. Its factory creates an empty message, and
    /// parsing then fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<OnWatchingEndedRequest> _parser = new pb::MessageParser<OnWatchingEndedRequest>(() => new OnWatchingEndedRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OnWatchingEndedRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 binds this class to the first message type in the file descriptor. The index must
      // follow any change to the entry order in the static constructor.
      get { return global::MSProfiles.ProfilesReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// The explicit interface implementation gives callers holding an IMessage the same descriptor
    /// as the static property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Fields start from their initializers: an empty string and zeros, which are also the values
    /// the wire format omits.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OnWatchingEndedRequest() {
    }

    /// <summary>
    /// Copies field by field. Every field is a string or a number, both immutable, so the clone
    /// shares no mutable state with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OnWatchingEndedRequest(OnWatchingEndedRequest other) : this() {
      transactionID_ = other.transactionID_;
      adsTypeID_ = other.adsTypeID_;
      approved_ = other.approved_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OnWatchingEndedRequest Clone() {
      // Delegates to the copy constructor, so a new field needs copying there for Clone to carry
      // it.
      return new OnWatchingEndedRequest(this);
    }

    /// <summary>Field number for the "TransactionID" field.</summary>
    public const int TransactionIDFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null. The setter also rejects null, so the Length
    /// checks in WriteTo, CalculateSize and GetHashCode never meet a null.
    /// </summary>
    private string transactionID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TransactionID {
      get { return transactionID_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. An empty string is accepted and
        // clears the field.
        transactionID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "AdsTypeID" field.</summary>
    public const int AdsTypeIDFieldNumber = 2;
    /// <summary>
    /// Zero counts as unset. The field is then left off the wire and ignored by MergeFrom(other).
    /// </summary>
    private uint adsTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdsTypeID {
      get { return adsTypeID_; }
      set {
        adsTypeID_ = value;
      }
    }

    /// <summary>Field number for the "Approved" field.</summary>
    public const int ApprovedFieldNumber = 3;
    /// <summary>
    /// Declared as int32, so a negative value costs ten bytes on the wire (see CalculateSize),
    /// unlike the uint AdsTypeID.
    /// </summary>
    private int approved_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Approved {
      get { return approved_; }
      set {
        approved_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns a non-matching type into null, which the typed overload reports as
      // unequal.
      return Equals(other as OnWatchingEndedRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OnWatchingEndedRequest other) {
      // A null argument is never equal. The same reference short-circuits to true before any field
      // is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by value here. Two all-default messages are therefore equal even when they
      // are separate instances.
      if (TransactionID != other.TransactionID) return false;
      if (AdsTypeID != other.AdsTypeID) return false;
      if (Approved != other.Approved) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field's hash. An all-default message hashes to 1,
      // and equal messages always hash alike because Equals compares the same fields.
      int hash = 1;
      if (TransactionID.Length != 0) hash ^= TransactionID.GetHashCode();
      if (AdsTypeID != 0) hash ^= AdsTypeID.GetHashCode();
      if (Approved != 0) hash ^= Approved.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form, meant for logs and debugging rather than for
      // interchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is written only when it is non-default, so an all-default message serializes to
      // zero bytes.
      if (TransactionID.Length != 0) {
        // Tag 10 is field 1 shifted left three bits, OR wire type 2 (length-delimited): 1<<3|2 =
        // 10.
        output.WriteRawTag(10);
        output.WriteString(TransactionID);
      }
      if (AdsTypeID != 0) {
        // Tag 16 is field 2 with wire type 0 (varint): 2<<3|0 = 16.
        output.WriteRawTag(16);
        output.WriteUInt32(AdsTypeID);
      }
      if (Approved != 0) {
        // Tag 24 is field 3 with wire type 0: 3<<3|0 = 24.
        output.WriteRawTag(24);
        output.WriteInt32(Approved);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must return exactly the byte count WriteTo emits. The leading 1 is the tag, which fits in
      // one varint byte for these field numbers. Example: TransactionID "abc" gives 1 + (1 length
      // byte + 3) = 5, AdsTypeID 300 gives 1 + 2 = 3, and Approved -1 gives 1 + 10 = 11, for a
      // total of 19.
      int size = 0;
      if (TransactionID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TransactionID);
      }
      if (AdsTypeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AdsTypeID);
      }
      if (Approved != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Approved);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OnWatchingEndedRequest other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite. A merge can therefore never reset a field here back to
      // empty or zero.
      if (other.TransactionID.Length != 0) {
        TransactionID = other.TransactionID;
      }
      if (other.AdsTypeID != 0) {
        AdsTypeID = other.AdsTypeID;
      }
      if (other.Approved != 0) {
        Approved = other.Approved;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. If a field number appears more
      // than once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed is skipped and its data dropped, since this class keeps no
            // unknown-field store. That includes a known field number arriving with a different
            // wire type, such as field 1 as a varint, which gives tag 8.
            input.SkipLastField();
            break;
          case 10: {
            TransactionID = input.ReadString();
            break;
          }
          case 16: {
            AdsTypeID = input.ReadUInt32();
            break;
          }
          case 24: {
            Approved = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetProfileResponse : pb::IMessage<GetProfileResponse>
  {
    /// <summary>
    /// Cache for the parsed Profile. It stays null until PData is first read.
    /// </summary>
    private global::TelteVio.PData pdata;
    public global::TelteVio.PData PData {
      get {
        // On the first read, this parses Profile when it holds bytes and otherwise creates an
        // empty PData; the result is then cached. Later changes to Profile, including through
        // MergeFrom, do not refresh the cached value. Malformed bytes make ParseFrom throw
        // InvalidProtocolBufferException, and pdata then stays null, so the next read tries again.
        return pdata ?? (pdata = Profile != null && !Profile.IsEmpty ? global::TelteVio.PData.Parser.ParseFrom(Profile) : new global::TelteVio.PData());
      }
    }

    /// <summary>
    /// The parser is shared statically. Parsing always yields a fresh instance whose pdata cache is
    /// empty.
    /// </summary>
    private static readonly pb::MessageParser<GetProfileResponse> _parser = new pb::MessageParser<GetProfileResponse>(() => new GetProfileResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GetProfileResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 is the sixth entry in the static constructor's type-info array, which must stay in
      // that position.
      get { return global::MSProfiles.ProfilesReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetProfileResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetProfileResponse(GetProfileResponse other) : this() {
      // ByteString is immutable, so sharing it with the source is enough. The pdata cache is not
      // copied, so a clone parses the bytes again on its own first PData read.
      profile_ = other.profile_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetProfileResponse Clone() {
      return new GetProfileResponse(this);
    }

    /// <summary>Field number for the "Profile" field.</summary>
    public const int ProfileFieldNumber = 1;
    /// <summary>
    /// Defaults to the empty ByteString, and the setter rejects null. Profile is therefore always
    /// non-null when PData reads it.
    /// </summary>
    private pb::ByteString profile_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString Profile {
      get { return profile_; }
      set {
        // Assigning new bytes does not clear pdata.
        profile_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GetProfileResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GetProfileResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString overloads the inequality operator to compare contents, so two different
      // instances holding the same bytes count as equal. The pdata cache is not compared.
      if (Profile != other.Profile) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An empty Profile leaves the hash at 1, matching a fresh instance.
      if (Profile.Length != 0) hash ^= Profile.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Written as field 1, length-delimited (tag 10). Empty bytes are omitted entirely.
      if (Profile.Length != 0) {
        output.WriteRawTag(10);
        output.WriteBytes(Profile);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Profile.Length != 0) {
        // ComputeBytesSize includes the length prefix. Example: a 200-byte profile needs a 2-byte
        // varint length, giving 1 + 2 + 200 = 203.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Profile);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GetProfileResponse other) {
      if (other == null) {
        return;
      }
      // Replaces the whole byte string rather than appending to it. An empty source value is
      // ignored.
      if (other.Profile.Length != 0) {
        Profile = other.Profile;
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
          // Bytes for field 1 arrive under tag 10. Any other tag falls to default and is skipped.
          case 10: {
            // A repeated field 1 overwrites the earlier value, so the last one wins. A PData view
            // already cached is left as it was.
            Profile = input.ReadBytes();
            break;
          }
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
