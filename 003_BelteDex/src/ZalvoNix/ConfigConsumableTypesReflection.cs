/*
 * Builds the protobuf file descriptor for config_consumable_types.proto once and exposes it
 * through Descriptor. The static constructor decodes the embedded Base64 descriptor bytes. It
 * links them to the two dependency descriptors and registers the ConsumableType and
 * ConfigConsumableTypes classes, so that descriptor fields can be matched to CLR properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

  /// <summary>Holder for reflection information generated from config_consumable_types.proto</summary>
  public static partial class ConfigConsumableTypesReflection {
    #region Descriptor
    /// <summary>File descriptor for config_consumable_types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor. The runtime finishes that constructor before the
    /// first read of Descriptor, so the getter never sees this field unassigned.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ConfigConsumableTypesReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1jb25maWdfY29uc3VtYWJsZV90eXBlcy5wcm90bxILY29uZmlnX2dhbWUa",
            "NmdpdGh1Yi5jb20vbXdpdGtvdy9nby1wcm90by12YWxpZGF0b3JzL3ZhbGlk",
            "YXRvci5wcm90bxoWY29uZmlnX2Vxc190eXBlcy5wcm90byJsCg5Db25zdW1h",
            "YmxlVHlwZRIzCgpFcXNFZmZlY3RzGAEgAygLMhcuY29uZmlnX2dhbWUuRXFz",
            "RWZmZWN0c0IG4t8fAmABEhMKC1VuaXRUeXBlSURzGAIgAygNEhAKCFVJRGF0",
            "YUlEGAMgASgJIr4BChVDb25maWdDb25zdW1hYmxlVHlwZXMSUAoPQ29uc3Vt",
            "YWJsZVR5cGVzGAEgAygLMjcuY29uZmlnX2dhbWUuQ29uZmlnQ29uc3VtYWJs",
            "ZVR5cGVzLkNvbnN1bWFibGVUeXBlc0VudHJ5GlMKFENvbnN1bWFibGVUeXBl",
            "c0VudHJ5EgsKA2tleRgBIAEoDRIqCgV2YWx1ZRgCIAEoCzIbLmNvbmZpZ19n",
            "YW1lLkNvbnN1bWFibGVUeXBlOgI4AUIPqgIMTVNDb25maWdHYW1lYgZwcm90",
            "bzM="));
      // The dependency descriptors must be listed so that field types defined in those files
      // resolve. The type-info entries follow the message order in the descriptor, and each name
      // array follows field order. The single null in the ConfigConsumableTypes nested array
      // stands for its map entry type, which has no CLR class of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, global::ZalvoNix.ConfigEqsTypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConsumableType), global::ZalvoNix.ConsumableType.Parser, new[]{ "EqsEffects", "UnitTypeIDs", "UIDataID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigConsumableTypes), global::ZalvoNix.ConfigConsumableTypes.Parser, new[]{ "ConsumableTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
