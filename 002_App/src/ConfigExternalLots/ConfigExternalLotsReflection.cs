/*
 * Builds the protobuf file descriptor for config_external_lots.proto once, in a static
 * constructor, from an embedded serialized descriptor. It links that descriptor to the
 * ConfigRewards file it depends on and maps its two messages to the RealPriceLot and
 * ConfigExternalLots classes. The Descriptor property then hands out the finished result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace ConfigExternalLots {

  /// <summary>Holder for reflection information generated from config_external_lots.proto</summary>
  public static class ConfigExternalLotsReflection {

    #region Descriptor
    /// <summary>File descriptor for config_external_lots.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor before the first access to a static member, so the
    /// descriptor field is set before Descriptor can return it, unless construction throws.
    /// </summary>
    static ConfigExternalLotsReflection() {
      // The base64 text is a serialized descriptor. It is decoded to raw bytes here and parsed by
      // FromGeneratedCode below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chpjb25maWdfZXh0ZXJuYWxfbG90cy5wcm90bxIUY29uZmlnX2V4dGVybmFs",
            "X2xvdHMaFGNvbmZpZ19yZXdhcmRzLnByb3RvIuQBCgxSZWFsUHJpY2VMb3QS",
            "EQoJcHJvZHVjdElEGAEgASgJEg0KBWxvdElEGAIgASgJEhEKCXBsYXRmb3Jt",
            "cxgDIAMoCRImCgZyZXdhcmQYBCABKAsyFi5jb25maWdfcmV3YXJkcy5SZXdh",
            "cmQSFAoMZHVyYXRpb25UaW1lGAUgASgJEhEKCXN0YXJ0VGltZRgGIAEoCRIP",
            "CgdlbmRUaW1lGAcgASgJEhUKDWRpc2NvdW50R3JvdXAYCCABKA0SEwoLdWlf",
            "ZGlzY291bnQYCSABKAUSEQoJaXNSZWd1bGFyGAogASgIIkYKEkNvbmZpZ0V4",
            "dGVybmFsTG90cxIwCgRsb3RzGAEgAygLMiIuY29uZmlnX2V4dGVybmFsX2xv",
            "dHMuUmVhbFByaWNlTG90QhWqAhJDb25maWdFeHRlcm5hbExvdHNiBnByb3Rv",
            "Mw=="));
      // Reading ConfigRewardsReflection.Descriptor forces that class to initialize first. The
      // outer null means no file-level enums. Each property-name array must match its message's
      // fields in order, and the trailing nulls mean no oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigRewards.ConfigRewardsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigExternalLots.RealPriceLot), global::ConfigExternalLots.RealPriceLot.Parser, new[]{ "ProductID", "LotID", "Platforms", "Reward", "DurationTime", "StartTime", "EndTime", "DiscountGroup", "UiDiscount", "IsRegular" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigExternalLots.ConfigExternalLots), global::ConfigExternalLots.ConfigExternalLots.Parser, new[]{ "Lots" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
