/*
 * Builds the protobuf file descriptor for config_internal_lots.proto once, in the static
 * constructor, and exposes it through Descriptor. The embedded Base64 descriptor is decoded and
 * linked to the ConfigRewards and ConfigPrice descriptors and to two message types, InGamePriceLot
 * and ConfigInternalLots, the latter holding a Lots property. No enum types are registered, so the
 * first argument of the outer type info is null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigInternalLots {

  /// <summary>Holder for reflection information generated from config_internal_lots.proto</summary>
  public static class ConfigInternalLotsReflection {
    #region Descriptor
    /// <summary>File descriptor for config_internal_lots.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor and returned unchanged afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ConfigInternalLotsReflection() {
      // The chunks are concatenated into a single Base64 text and then decoded; invalid text makes
      // the decode throw FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chpjb25maWdfaW50ZXJuYWxfbG90cy5wcm90bxIUY29uZmlnX2ludGVybmFs",
            "X2xvdHMaFGNvbmZpZ19yZXdhcmRzLnByb3RvGhJjb25maWdfcHJpY2UucHJv",
            "dG8i9wEKDkluR2FtZVByaWNlTG90EhEKCXByb2R1Y3RJRBgBIAEoCRINCgVs",
            "b3RJRBgCIAEoCRIRCglwbGF0Zm9ybXMYAyADKAkSIgoFcHJpY2UYBCABKAsy",
            "Ey5jb25maWdfcHJpY2UuUHJpY2USJgoGcmV3YXJkGAUgASgLMhYuY29uZmln",
            "X3Jld2FyZHMuUmV3YXJkEhQKDGR1cmF0aW9uVGltZRgGIAEoCRIRCglzdGFy",
            "dFRpbWUYByABKAkSDwoHZW5kVGltZRgIIAEoCRIVCg1kaXNjb3VudEdyb3Vw",
            "GAkgASgNEhMKC3VpX2Rpc2NvdW50GAogASgFIkgKEkNvbmZpZ0ludGVybmFs",
            "TG90cxIyCgRsb3RzGAEgAygLMiQuY29uZmlnX2ludGVybmFsX2xvdHMuSW5H",
            "YW1lUHJpY2VMb3RCFaoCEkNvbmZpZ0ludGVybmFsTG90c2IGcHJvdG8z"));
      // Reading each dependency's Descriptor property runs that class's static constructor, so
      // both dependencies are built before this one. The property names map to descriptor fields
      // by position, so InGamePriceLot's ten names must follow its field order; for example, index
      // 9 is UiDiscount.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigRewards.ConfigRewardsReflection.Descriptor, global::ConfigPrice.ConfigPriceReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigInternalLots.InGamePriceLot), global::ConfigInternalLots.InGamePriceLot.Parser, new[]{ "ProductID", "LotID", "Platforms", "Price", "Reward", "DurationTime", "StartTime", "EndTime", "DiscountGroup", "UiDiscount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigInternalLots.ConfigInternalLots), global::ConfigInternalLots.ConfigInternalLots.Parser, new[]{ "Lots" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
