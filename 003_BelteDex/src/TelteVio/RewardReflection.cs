/*
 * Builds the reflection descriptor for reward.proto once, in a static constructor, from an
 * embedded serialized descriptor. The descriptor depends on no other file descriptors and
 * registers nine message classes, each with its parser and the property names that reflection maps
 * to the descriptor's fields. Callers read the result only through the Descriptor property.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  /// <summary>Holder for reflection information generated from reward.proto</summary>
  public static class RewardReflection {
    #region Descriptor
    /// <summary>File descriptor for reward.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before this getter first returns, so callers never see the
      // field unset.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static RewardReflection() {
      // The Base64 pieces are joined first because only the complete string is valid input;
      // decoding yields the serialized descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxyZXdhcmQucHJvdG8SBXBkYXRhIiUKBEdvbGQSDAoER29sZBgBIAEoBRIP",
            "CgdNYXhHb2xkGAIgASgNIisKBlNpbHZlchIOCgZTaWx2ZXIYAyABKAUSEQoJ",
            "TWF4U2lsdmVyGAQgASgNImYKBVRva2VuEhMKC1Rva2VuVHlwZUlEGAEgASgJ",
            "Eg0KBUNvdW50GAIgASgNEhAKCE1heENvdW50GAMgASgNEhEKCUV4cGlyZWRB",
            "dBgEIAEoCRIUCgxFeHBpcmVkQWZ0ZXIYBSABKA0iPQoFQ2hlc3QSEwoLQ2hl",
            "c3RUeXBlSUQYASABKA0SDQoFQ291bnQYAiABKA0SEAoITWF4Q291bnQYAyAB",
            "KA0iOQoDRXFzEhEKCUVxc1R5cGVJRBgBIAEoDRINCgVDb3VudBgCIAEoDRIQ",
            "CghNYXhDb3VudBgDIAEoDSJHCgpDb25zdW1hYmxlEhgKEENvbnN1bWFibGVU",
            "eXBlSUQYASABKA0SDQoFQ291bnQYAiABKA0SEAoITWF4Q291bnQYAyABKA0i",
            "OwoEVW5pdBISCgpVbml0VHlwZUlEGAEgASgNEg0KBUNvdW50GAIgASgNEhAK",
            "CE1heENvdW50GAMgASgNIvEBCgZSZXdhcmQSGQoER29sZBgBIAEoCzILLnBk",
            "YXRhLkdvbGQSHQoGU2lsdmVyGAIgASgLMg0ucGRhdGEuU2lsdmVyEhwKBlRv",
            "a2VucxgDIAMoCzIMLnBkYXRhLlRva2VuEhcKA0VxcxgEIAMoCzIKLnBkYXRh",
            "LkVxcxImCgtDb25zdW1hYmxlcxgFIAMoCzIRLnBkYXRhLkNvbnN1bWFibGUS",
            "GgoFVW5pdHMYBiADKAsyCy5wZGF0YS5Vbml0EhwKBkNoZXN0cxgHIAMoCzIM",
            "LnBkYXRhLkNoZXN0EhQKDENoZXN0R3JvdXBJRBgIIAEoDSIsCgpSZXdhcmRM",
            "aXN0Eh4KB1Jld2FyZHMYASADKAsyDS5wZGF0YS5SZXdhcmRCCqoCB01TUERh",
            "dGFiBnByb3RvMw=="));
      // The empty array means this file imports no other descriptors. The type-info list must
      // follow the order of messages in the decoded descriptor, and each name array must list that
      // message's properties in the descriptor's field order, or reflection binds fields to the
      // wrong properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Gold), global::TelteVio.Gold.Parser, new[]{ "Gold_", "MaxGold" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Silver), global::TelteVio.Silver.Parser, new[]{ "Silver_", "MaxSilver" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Token), global::TelteVio.Token.Parser, new[]{ "TokenTypeID", "Count", "MaxCount", "ExpiredAt", "ExpiredAfter" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Chest), global::TelteVio.Chest.Parser, new[]{ "ChestTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Eqs), global::TelteVio.Eqs.Parser, new[]{ "EqsTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Consumable), global::TelteVio.Consumable.Parser, new[]{ "ConsumableTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Unit), global::TelteVio.Unit.Parser, new[]{ "UnitTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Reward), global::TelteVio.Reward.Parser, new[]{ "Gold", "Silver", "Tokens", "Eqs", "Consumables", "Units", "Chests", "ChestGroupID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.RewardList), global::TelteVio.RewardList.Parser, new[]{ "Rewards" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
