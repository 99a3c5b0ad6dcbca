/*
 * Builds the protobuf file descriptor for the offer-type configuration schema and exposes it
 * through a read-only property. The static constructor decodes an embedded serialized descriptor
 * and binds it to the generated CLR types: the OfferTypeID enum and the OfferType and
 * ConfigOfferTypes messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigOfferTypes {

  /// <summary>Holder for reflection information generated from config_offer_types.proto</summary>
  public static class ConfigOfferTypesReflection {

    #region Descriptor
    /// <summary>File descriptor for config_offer_types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before any static member is accessed, so this getter returns
      // the built descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ConfigOfferTypesReflection() {
      // The concatenated Base64 text is the serialized descriptor; its bytes go straight to
      // FromGeneratedCode.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhjb25maWdfb2ZmZXJfdHlwZXMucHJvdG8SEmNvbmZpZ19vZmZlcl90eXBl",
            "cyLfAQoJT2ZmZXJUeXBlEhMKC29mZmVyVHlwZUlEGAEgASgNEhYKDmNvb2xk",
            "b3duUGVyaW9kGAIgASgNEhIKCnNob3dQZXJpb2QYAyABKA0SEgoKcHJvZHVj",
            "dElEcxgEIAMoCRIQCghmdW5jTmFtZRgFIAEoCRIRCgl0aHJlc2hvbGQYBiAB",
            "KA0SEAoIcHJpb3JpdHkYByABKA0SDwoHZ3JvdXBJRBgIIAEoCRIbChNncm91",
            "cENvb2xkb3duUGVyaW9kGAkgASgNEhgKEHVpX3Nob3dfZHVyYXRpb24YCiAB",
            "KAIiRQoQQ29uZmlnT2ZmZXJUeXBlcxIxCgpvZmZlclR5cGVzGAEgAygLMh0u",
            "Y29uZmlnX29mZmVyX3R5cGVzLk9mZmVyVHlwZSpqCgtPZmZlclR5cGVJRBIV",
            "ChFPRkZFUl9ORVdCSUVfUEFDSxAAEiEKHU9GRkVSX0VMQVBTRURfTkVXQklF",
            "X1BFUklPRF8xEAESIQodT0ZGRVJfRUxBUFNFRF9ORVdCSUVfUEVSSU9EXzIQ",
            "AkITqgIQQ29uZmlnT2ZmZXJUeXBlc2IGcHJvdG8z"));
      // The empty array means no imported files. Each message entry pairs its type with its parser
      // and its property names, which must stay in the descriptor's field order. The nulls mean no
      // oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ConfigOfferTypes.OfferTypeID), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigOfferTypes.OfferType), global::ConfigOfferTypes.OfferType.Parser, new[]{ "OfferTypeID", "CooldownPeriod", "ShowPeriod", "ProductIDs", "FuncName", "Threshold", "Priority", "GroupID", "GroupCooldownPeriod", "UiShowDuration" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigOfferTypes.ConfigOfferTypes), global::ConfigOfferTypes.ConfigOfferTypes.Parser, new[]{ "OfferTypes" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
