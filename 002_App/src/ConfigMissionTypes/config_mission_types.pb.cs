/*
 * Builds the protobuf reflection descriptor for the mission-type config file once, on first use of
 * the static class, and exposes it through a read-only property. The static constructor decodes an
 * embedded serialized descriptor, links it to the descriptors of the rewards and price config
 * files, and registers three generated message classes with their parsers and property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigMissionTypes {

  /// <summary>Holder for reflection information generated from config_mission_types.proto</summary>
  public static partial class ConfigMissionTypesReflection {
    #region Descriptor
    /// <summary>File descriptor for config_mission_types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, which the runtime runs before any read of Descriptor, so
    /// the getter never returns an unset value.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ConfigMissionTypesReflection() {
      // The Base64 pieces are joined and decoded into the serialized descriptor bytes; they must
      // agree with the message classes and property names registered below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chpjb25maWdfbWlzc2lvbl90eXBlcy5wcm90bxIUY29uZmlnX21pc3Npb25f",
            "dHlwZXMaFGNvbmZpZ19yZXdhcmRzLnByb3RvGhJjb25maWdfcHJpY2UucHJv",
            "dG8iegoQTWlzc2lvbkNvbmRpdGlvbhIMCgRuYW1lGAEgASgJEhAKCGZ1bmNO",
            "YW1lGAIgASgJEhEKCXRocmVzaG9sZBgDIAEoDRIiCgVwcmljZRgEIAEoCzIT",
            "LmNvbmZpZ19wcmljZS5QcmljZRIPCgdpc0xvYmJ5GAUgASgIIt8BCgtNaXNz",
            "aW9uVHlwZRIMCgRuYW1lGAEgASgJEjIKAm0xGAIgASgLMiYuY29uZmlnX21p",
            "c3Npb25fdHlwZXMuTWlzc2lvbkNvbmRpdGlvbhIyCgJtMhgDIAEoCzImLmNv",
            "bmZpZ19taXNzaW9uX3R5cGVzLk1pc3Npb25Db25kaXRpb24SMgoCbTMYBCAB",
            "KAsyJi5jb25maWdfbWlzc2lvbl90eXBlcy5NaXNzaW9uQ29uZGl0aW9uEiYK",
            "BnJld2FyZBgFIAEoCzIWLmNvbmZpZ19yZXdhcmRzLlJld2FyZCK+AQoSQ29u",
            "ZmlnTWlzc2lvblR5cGVzElAKDG1pc3Npb25UeXBlcxgBIAMoCzI6LmNvbmZp",
            "Z19taXNzaW9uX3R5cGVzLkNvbmZpZ01pc3Npb25UeXBlcy5NaXNzaW9uVHlw",
            "ZXNFbnRyeRpWChFNaXNzaW9uVHlwZXNFbnRyeRILCgNrZXkYASABKA0SMAoF",
            "dmFsdWUYAiABKAsyIS5jb25maWdfbWlzc2lvbl90eXBlcy5NaXNzaW9uVHlw",
            "ZToCOAFCFaoCEkNvbmZpZ01pc3Npb25UeXBlc2IGcHJvdG8z"));
      // Reading each dependency's Descriptor runs that file's static constructor first. Each
      // property-name array follows its message's field order. ConfigMissionTypes also lists one
      // nested type with no CLR class of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigRewards.ConfigRewardsReflection.Descriptor, global::ConfigPrice.ConfigPriceReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigMissionTypes.MissionCondition), global::ConfigMissionTypes.MissionCondition.Parser, new[]{ "Name", "FuncName", "Threshold", "Price", "IsLobby" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigMissionTypes.MissionType), global::ConfigMissionTypes.MissionType.Parser, new[]{ "Name", "M1", "M2", "M3", "Reward" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigMissionTypes.ConfigMissionTypes), global::ConfigMissionTypes.ConfigMissionTypes.Parser, new[]{ "MissionTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
