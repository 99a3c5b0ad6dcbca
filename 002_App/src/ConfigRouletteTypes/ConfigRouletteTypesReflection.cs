/*
 * Builds the protobuf file descriptor for the roulette-type config messages once, on first use of
 * the class, and exposes it through a static property. The static constructor decodes an embedded
 * serialized descriptor and links it to the rewards and price descriptors it depends on. It then
 * maps four generated message classes, LikelihoodType, Lot, RouletteType and ConfigRouletteTypes,
 * to their parsers and property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigRouletteTypes {

  /// <summary>Holder for reflection information generated from config_roulette_types.proto</summary>
  public static class ConfigRouletteTypesReflection {

    #region Descriptor
    /// <summary>File descriptor for config_roulette_types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // By C# rules the static constructor has finished before this getter returns, so the field
      // is already assigned when it is read.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ConfigRouletteTypesReflection() {
      // The serialized descriptor is held as base64 pieces that are joined and decoded into bytes
      // before parsing.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chtjb25maWdfcm91bGV0dGVfdHlwZXMucHJvdG8SFWNvbmZpZ19yb3VsZXR0",
            "ZV90eXBlcxoUY29uZmlnX3Jld2FyZHMucHJvdG8aEmNvbmZpZ19wcmljZS5w",
            "cm90byI2Cg5MaWtlbGlob29kVHlwZRINCgV2YWx1ZRgBIAEoDRIVCg1yZXNl",
            "dFJ1bkNvdW50GAIgASgIImgKA0xvdBI5CgpsaWtlbGlob29kGAEgAygLMiUu",
            "Y29uZmlnX3JvdWxldHRlX3R5cGVzLkxpa2VsaWhvb2RUeXBlEiYKBnJld2Fy",
            "ZBgCIAEoCzIWLmNvbmZpZ19yZXdhcmRzLlJld2FyZCKLAQoMUm91bGV0dGVU",
            "eXBlEhYKDnJvdWxldHRlVHlwZUlEGAEgASgNEg8KB2dyYWRlSUQYAiABKA0S",
            "KAoEbG90cxgDIAMoCzIaLmNvbmZpZ19yb3VsZXR0ZV90eXBlcy5Mb3QSKAoL",
            "bGV2ZWxQcmljZXMYBCADKAsyEy5jb25maWdfcHJpY2UuUHJpY2UiUQoTQ29u",
            "ZmlnUm91bGV0dGVUeXBlcxI6Cg1yb3VsZXR0ZVR5cGVzGAEgAygLMiMuY29u",
            "ZmlnX3JvdWxldHRlX3R5cGVzLlJvdWxldHRlVHlwZUIWqgITQ29uZmlnUm91",
            "bGV0dGVUeXBlc2IGcHJvdG8z"));
      // Reading the two imported descriptors here runs their own static initialization first. Each
      // property-name array lists one message's fields in order, and the three nulls mean that
      // message has no oneofs, nested enums or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigRewards.ConfigRewardsReflection.Descriptor, global::ConfigPrice.ConfigPriceReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRouletteTypes.LikelihoodType), global::ConfigRouletteTypes.LikelihoodType.Parser, new[]{ "Value", "ResetRunCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRouletteTypes.Lot), global::ConfigRouletteTypes.Lot.Parser, new[]{ "Likelihood", "Reward" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRouletteTypes.RouletteType), global::ConfigRouletteTypes.RouletteType.Parser, new[]{ "RouletteTypeID", "GradeID", "Lots", "LevelPrices" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRouletteTypes.ConfigRouletteTypes), global::ConfigRouletteTypes.ConfigRouletteTypes.Parser, new[]{ "RouletteTypes" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
