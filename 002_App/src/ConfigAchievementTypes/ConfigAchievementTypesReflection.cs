/*
 * Builds, once, the protobuf file descriptor for three message types (AchievementRank,
 * AchievementType and ConfigAchievementTypes) and exposes it through a static property. The static
 * constructor decodes an embedded Base64 descriptor, links it to the ConfigRewards descriptor it
 * imports, and binds each message to its CLR type, parser and property names. Reading Descriptor
 * runs that constructor first, so the data is complete before any caller sees it.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigAchievementTypes {

  /// <summary>Holder for reflection information generated from config_achievement_types.proto</summary>
  public static class ConfigAchievementTypesReflection {
    #region Descriptor
    /// <summary>File descriptor for config_achievement_types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Under CLR rules the static constructor finishes before this getter returns, so callers
      // never see the field unset.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per app domain; reading ConfigRewardsReflection.Descriptor inside it initializes
    /// that class first.
    /// </summary>
    static ConfigAchievementTypesReflection() {
      // The pieces are joined in order before decoding, so changing or reordering any piece
      // corrupts the descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5jb25maWdfYWNoaWV2ZW1lbnRfdHlwZXMucHJvdG8SGGNvbmZpZ19hY2hp",
            "ZXZlbWVudF90eXBlcxoUY29uZmlnX3Jld2FyZHMucHJvdG8imgEKD0FjaGll",
            "dmVtZW50UmFuaxIRCgl0aHJlc2hvbGQYASABKA0SJgoGcmV3YXJkGAIgASgL",
            "MhYuY29uZmlnX3Jld2FyZHMuUmV3YXJkEhMKC2Rlc2NyaXB0aW9uGAMgASgJ",
            "EhQKDGhpZGVQcm9ncmVzcxgEIAEoCBIQCghmdW5jTmFtZRgFIAEoCRIPCgdp",
            "c0xvYmJ5GAYgASgIIuABCg9BY2hpZXZlbWVudFR5cGUSDAoEbmFtZRgBIAEo",
            "CRJDCgVyYW5rcxgCIAMoCzI0LmNvbmZpZ19hY2hpZXZlbWVudF90eXBlcy5B",
            "Y2hpZXZlbWVudFR5cGUuUmFua3NFbnRyeRIhChlpbmNsdWRlUHJvZ3Jlc3NJ",
            "bk5leHRSYW5rGAMgASgIGlcKClJhbmtzRW50cnkSCwoDa2V5GAEgASgNEjgK",
            "BXZhbHVlGAIgASgLMikuY29uZmlnX2FjaGlldmVtZW50X3R5cGVzLkFjaGll",
            "dmVtZW50UmFuazoCOAEi3gEKFkNvbmZpZ0FjaGlldmVtZW50VHlwZXMSYAoQ",
            "YWNoaWV2ZW1lbnRUeXBlcxgBIAMoCzJGLmNvbmZpZ19hY2hpZXZlbWVudF90",
            "eXBlcy5Db25maWdBY2hpZXZlbWVudFR5cGVzLkFjaGlldmVtZW50VHlwZXNF",
            "bnRyeRpiChVBY2hpZXZlbWVudFR5cGVzRW50cnkSCwoDa2V5GAEgASgNEjgK",
            "BXZhbHVlGAIgASgLMikuY29uZmlnX2FjaGlldmVtZW50X3R5cGVzLkFjaGll",
            "dmVtZW50VHlwZToCOAFCGaoCFkNvbmZpZ0FjaGlldmVtZW50VHlwZXNiBnBy",
            "b3RvMw=="));
      // The type-info entries and their property-name arrays follow the message and field order in
      // the descriptor, and the single null nested entry on the last two types binds no CLR class
      // to that slot.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigRewards.ConfigRewardsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigAchievementTypes.AchievementRank), global::ConfigAchievementTypes.AchievementRank.Parser, new[]{ "Threshold", "Reward", "Description", "HideProgress", "FuncName", "IsLobby" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigAchievementTypes.AchievementType), global::ConfigAchievementTypes.AchievementType.Parser, new[]{ "Name", "Ranks", "IncludeProgressInNextRank" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigAchievementTypes.ConfigAchievementTypes), global::ConfigAchievementTypes.ConfigAchievementTypes.Parser, new[]{ "AchievementTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
