/*
 * Builds the Protocol Buffers file descriptor for the ConfigGame message types and exposes it
 * through a read-only property. A static constructor does the work once. It joins the embedded
 * Base64 text, turns it into bytes, and passes them to FileDescriptor.FromGeneratedCode. Along
 * with the bytes it passes the descriptors of the four config namespaces this one depends on and a
 * table that ties each message to its CLR class, parser and property names. Because C# runs the
 * static constructor before the first access to Descriptor, callers never see the field unset.
 * Building this descriptor also forces the dependency descriptors to initialise first, since their
 * Descriptor properties are read while the argument list is evaluated.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigGame {

  /// <summary>Holder for reflection information generated from config_game.proto</summary>
  public static class ConfigGameReflection {
    #region Descriptor
    /// <summary>File descriptor for config_game.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field without a null check, because the static constructor has already
      // assigned it by the time any static member of this class can be reached. If that
      // constructor threw, every later access to the class raises TypeInitializationException
      // instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor. The static constructor is the only code here that writes it,
    /// and it does so once, so after type initialisation the value stays the same for the life of
    /// the application domain.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, on first use of the class, and blocks other threads until it
    /// finishes. Concurrent first reads of Descriptor therefore all get the same fully built
    /// instance. The order inside matters: the bytes must exist before FromGeneratedCode runs, and
    /// the dependency descriptors must be complete before this file's descriptor can resolve the
    /// message and enum types it imports.
    /// </summary>
    static ConfigGameReflection() {
      // The Base64 text is split into fixed-width string literals only for source layout.
      // string.Concat rejoins them in order, and reordering, dropping or editing any chunk changes
      // the decoded bytes. Malformed Base64 makes FromBase64String throw a FormatException, which
      // would surface to callers as a TypeInitializationException on the first touch of this
      // class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFjb25maWdfZ2FtZS5wcm90bxILY29uZmlnX2dhbWUaFWNvbmZpZ191aV90",
            "eXBlcy5wcm90bxocY29uZmlnX2F0dHJpYnV0ZV90eXBlcy5wcm90bxoUY29u",
            "ZmlnX3Jld2FyZHMucHJvdG8aGGNvbmZpZ19hcmVuYV90eXBlcy5wcm90byKL",
            "AgoLQ29uZmlnQmxvYnMSEwoLbWluQmxvYk1hc3MYASABKAISEwoLbWF4Qmxv",
            "Yk1hc3MYAiABKAISEwoLbWluQmxvYlNpemUYAyABKAISEwoLbWF4QmxvYlNp",
            "emUYBCABKAISGQoRbWF4QmxvYnNQZXJBdmF0YXIYBSABKAISEwoLZGVmbGF0",
            "ZVRpY2sYBiABKAISGAoQbWluQmxvYlNwbGl0U2l6ZRgHIAEoAhIcChRlYXRP",
            "dGhlckJsb2JTaXplRGlmZhgIIAEoAhIgChhjb2xsaXNpb25QZW5ldHJhdGlv",
            "bkNvZWYYCSABKAISHgoWZnJlZVJlc3Bhd25TaWx2ZXJMaW1pdBgKIAEoAiL9",
            "AQoPQWNjb3VudEJvbnVzUnBnEi4KB3VpX2RhdGEYASABKAsyHS5jb25maWdf",
            "dWlfdHlwZXMuQ29tbW9uVWlEYXRhEjMKDHVpX3Nob3BfZGF0YRgCIAEoCzId",
            "LmNvbmZpZ191aV90eXBlcy5Db21tb25VaURhdGESQQoPZmlyc3RfYXR0cmli",
            "dXRlGAMgASgOMiguY29uZmlnX2F0dHJpYnV0ZV90eXBlcy5BdHRyaWJ1dGVT",
            "dWJUeXBlEkIKEHNlY29uZF9hdHRyaWJ1dGUYBCABKA4yKC5jb25maWdfYXR0",
            "cmlidXRlX3R5cGVzLkF0dHJpYnV0ZVN1YlR5cGUiQgoKQWNjb3VudFJwZxI0",
            "Cg5hY2NvdW50Qm9udXNlcxgBIAMoCzIcLmNvbmZpZ19nYW1lLkFjY291bnRC",
            "b251c1JwZyJ5CgxDb25maWdMYWRkZXISEQoJc3RhcnREYXRlGAEgASgNEhEK",
            "CXNjb3JlU3RlcBgCIAEoDRITCgtsYWRkZXJMaW1pdBgDIAEoDRIUCgx1cGRh",
            "dGVQZXJpb2QYBCABKA0SGAoQY2FjaGVkVG9wUGxheWVycxgFIAEoDSJBChBD",
            "b25maWdEYWlseUJvbnVzEhMKC3Jlc2V0UGVyaW9kGAEgASgNEhgKEHNpbHZl",
            "ck11bHRpcGxpZXIYAiABKAIiYgoQQ29uZmlnRGFpbHlRdWVzdBIZChFuZXdi",
            "aWVSZXNldFBlcmlvZBgBIAEoDRIZChFub3JtYWxSZXNldFBlcmlvZBgCIAEo",
            "DRIYChBtaW5Hb2xkRm9yTmV3YmllGAMgASgNIj4KDENvbmZpZ0VuZXJneRIX",
            "Cg9pbmNFbmVyZ3lQZXJpb2QYASABKA0SFQoNaW5pdGlhbEVuZXJneRgCIAEo",
            "DSJdCg5Ub2tlbnNGb3JLaWxscxINCgVraWxscxgBIAEoDRITCgt0b2tlblR5",
            "cGVJRBgCIAEoCRITCgt0b2tlbnNDb3VudBgDIAEoDRISCgpsaWtlbGlob29k",
            "GAQgASgNIo4FCglFY29ub21pY3MSIAoYZ29sZFRvU2lsdmVyRXhjaGFuZ2VS",
            "YXRlGAEgASgNEhMKC2luaXRpYWxHb2xkGAIgASgNEhUKDWluaXRpYWxTaWx2",
            "ZXIYAyABKA0SMwoOdG9rZW5zRm9yS2lsbHMYBCADKAsyGy5jb25maWdfZ2Ft",
            "ZS5Ub2tlbnNGb3JLaWxscxIqCiJwb3N0QmF0dGxlQWRkaXRpb25hbFJld2Fy",
            "ZEludGVydmFsGAUgASgNEh8KF2Fkc0ZyZWVNdWx0aXBsaWVyRmFjdG9yGAYg",
            "ASgCEh4KFnNpbHZlcktpbGxDYXBQZXJTZWNvbmQYByABKAISHAoUc2lsdmVy",
            "S2lsbENhcEluaXRpYWwYCCABKAISIQoZc2lsdmVyRWF0U2VlZENhcFBlclNl",
            "Y29uZBgJIAEoAhIfChdzaWx2ZXJFYXRTZWVkQ2FwSW5pdGlhbBgKIAEoAhIm",
            "Ch5zaWx2ZXJBY3RpdmVBY3Rpb25DYXBQZXJTZWNvbmQYCyABKAISJAocc2ls",
            "dmVyQWN0aXZlQWN0aW9uQ2FwSW5pdGlhbBgMIAEoAhIiChpzaWx2ZXJNYXNz",
            "U29ha0NhcFBlclNlY29uZBgNIAEoAhIgChhzaWx2ZXJNYXNzU29ha0NhcElu",
            "aXRpYWwYDiABKAISFgoOc2lsdmVyUGVyTWV0ZXIYDyABKAISHAoUc2lsdmVy",
            "S2lsbE11bHRpcGxpZXIYECABKAISHAoUc2lsdmVyU2VlZE11bHRpcGxpZXIY",
            "ESABKAISIAoYc2lsdmVyTWFzc1NvYWtNdWx0aXBsaWVyGBIgASgCEiUKHXNp",
            "bHZlckFjdGl2ZUFjdGlvbnNNdWx0aXBsaWVyGBMgASgCIrUBCgxDb25maWdB",
            "dmF0YXISGAoQa2lsbFNlcmllc1BlcmlvZBgBIAEoDRIXCg9sZWF2ZUFyZW5h",
            "RGVsYXkYAiABKA0SGgoSY2xpZW50RGVhdGhUaW1lb3V0GAMgASgNEh4KFmVh",
            "dGVuU2VlZHNTZXJpZXNQZXJpb2QYBCABKA0SGgoSbGVhdmVBcmVuYUFkc0Rl",
            "bGF5GAUgASgNEhoKEmtpbGxlck1hcmtlcnNDb3VudBgGIAEoDSIuCg5BY2Nv",
            "dW50UHJvZmlsZRIcChRjaGFuZ2VSZWdpb25Db29sZG93bhgBIAEoDSJXChJD",
            "b25maWdUdXRvcmlhbFR5cGUSGQoRdHV0b3JpYWxCbG9iVHlwSWQYASABKA0S",
            "JgoeaW52dWxuZXJhYmlsaXR5RGVmYXVsdER1cmF0aW9uGAIgASgNIjwKEENv",
            "bmZpZ1BvcFVwc1R5cGUSKAogdW5sb2NrQmxvYlBvcFVwQ29vbGRvd25JblNl",
            "Y29uZHMYASABKA0iYgoMQ29uZmlnUmF0ZU1lEhAKCGlzQWN0aXZlGAEgASgI",
            "EhQKDGJhdHRsZXNDb3VudBgCIAEoDRIPCgdyYXRlTWluGAMgASgNEhkKEWNo",
            "ZWNrU29jaWFsTGlua2VkGAQgASgIIq0BChNUaW1lTGltaXRCYXR0bGVUeXBl",
            "Eh8KF2RlZmF1bHRTZXNzaW9uVGltZUxpbWl0GAEgASgCEiIKGnBheW1lbnRT",
            "ZXNzaW9uQWRkaXRpb25UaW1lGAIgASgCEhgKEGtpbGxBZGRpdGlvblRpbWUY",
            "AyABKAISHAoUdGltZUtpbGxDYXBQZXJTZWNvbmQYBCABKAISGQoRZGVjcmVh",
            "c2VQZXJTZWNvbmQYBSABKAIiqAEKBUdyYWRlEg8KB2dyYWRlSUQYASABKA0S",
            "DQoFdmFsdWUYAiABKA0SJgoGcmV3YXJkGAMgASgLMhYuY29uZmlnX3Jld2Fy",
            "ZHMuUmV3YXJkEioKBGRhdGEYBCADKAsyHC5jb25maWdfZ2FtZS5HcmFkZS5E",
            "YXRhRW50cnkaKwoJRGF0YUVudHJ5EgsKA2tleRgBIAEoCRINCgV2YWx1ZRgC",
            "IAEoAjoCOAEiRAoJR3JhZGVUeXBlEhMKC2dyYWRlVHlwZUlEGAEgASgNEiIK",
            "BmdyYWRlcxgCIAMoCzISLmNvbmZpZ19nYW1lLkdyYWRlIqUGCgpDb25maWdH",
            "YW1lEi0KC2Jsb2JzQ29uZmlnGAEgASgLMhguY29uZmlnX2dhbWUuQ29uZmln",
            "QmxvYnMSKwoKYWNjb3VudFJwZxgCIAEoCzIXLmNvbmZpZ19nYW1lLkFjY291",
            "bnRScGcSLwoMbGFkZGVyQ29uZmlnGAMgASgLMhkuY29uZmlnX2dhbWUuQ29u",
            "ZmlnTGFkZGVyEikKCWVjb25vbWljcxgEIAEoCzIWLmNvbmZpZ19nYW1lLkVj",
            "b25vbWljcxIvCgxjb25maWdBdmF0YXIYBSABKAsyGS5jb25maWdfZ2FtZS5D",
            "b25maWdBdmF0YXISMwoOYWNjb3VudFByb2ZpbGUYBiABKAsyGy5jb25maWdf",
            "Z2FtZS5BY2NvdW50UHJvZmlsZRIvCgxjb25maWdFbmVyZ3kYByABKAsyGS5j",
            "b25maWdfZ2FtZS5Db25maWdFbmVyZ3kSNwoQY29uZmlnRGFpbHlCb251cxgI",
            "IAEoCzIdLmNvbmZpZ19nYW1lLkNvbmZpZ0RhaWx5Qm9udXMSNwoQY29uZmln",
            "RGFpbHlRdWVzdBgJIAEoCzIdLmNvbmZpZ19nYW1lLkNvbmZpZ0RhaWx5UXVl",
            "c3QSGAoQc3VwcG9ydGVkUmVnaW9ucxgKIAMoCRI3Cg50dXRvcmlhbENvbmZp",
            "ZxgLIAEoCzIfLmNvbmZpZ19nYW1lLkNvbmZpZ1R1dG9yaWFsVHlwZRIzCgxw",
            "b3BVcHNDb25maWcYDCABKAsyHS5jb25maWdfZ2FtZS5Db25maWdQb3BVcHNU",
            "eXBlEi8KDHJhdGVNZUNvbmZpZxgNIAEoCzIZLmNvbmZpZ19nYW1lLkNvbmZp",
            "Z1JhdGVNZRI9ChN0aW1lTGltaXRCYXR0bGVUeXBlGA4gASgLMiAuY29uZmln",
            "X2dhbWUuVGltZUxpbWl0QmF0dGxlVHlwZRIqCgpncmFkZVR5cGVzGA8gAygL",
            "MhYuY29uZmlnX2dhbWUuR3JhZGVUeXBlEjIKCmJhdHRsZVR5cGUYECABKA4y",
            "Hi5jb25maWdfYXJlbmFfdHlwZXMuQmF0dGxlVHlwZUINqgIKQ29uZmlnR2Ft",
            "ZWIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigUiTypes.ConfigUiTypesReflection.Descriptor, global::ConfigAttributeTypes.ConfigAttributeTypesReflection.Descriptor, global::ConfigRewards.ConfigRewardsReflection.Descriptor, global::ConfigArenaTypes.ConfigArenaTypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigBlobs), global::ConfigGame.ConfigBlobs.Parser, new[]{ "MinBlobMass", "MaxBlobMass", "MinBlobSize", "MaxBlobSize", "MaxBlobsPerAvatar", "DeflateTick", "MinBlobSplitSize", "EatOtherBlobSizeDiff", "CollisionPenetrationCoef", "FreeRespawnSilverLimit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.AccountBonusRpg), global::ConfigGame.AccountBonusRpg.Parser, new[]{ "UiData", "UiShopData", "FirstAttribute", "SecondAttribute" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.AccountRpg), global::ConfigGame.AccountRpg.Parser, new[]{ "AccountBonuses" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigLadder), global::ConfigGame.ConfigLadder.Parser, new[]{ "StartDate", "ScoreStep", "LadderLimit", "UpdatePeriod", "CachedTopPlayers" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigDailyBonus), global::ConfigGame.ConfigDailyBonus.Parser, new[]{ "ResetPeriod", "SilverMultiplier" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigDailyQuest), global::ConfigGame.ConfigDailyQuest.Parser, new[]{ "NewbieResetPeriod", "NormalResetPeriod", "MinGoldForNewbie" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigEnergy), global::ConfigGame.ConfigEnergy.Parser, new[]{ "IncEnergyPeriod", "InitialEnergy" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.TokensForKills), global::ConfigGame.TokensForKills.Parser, new[]{ "Kills", "TokenTypeID", "TokensCount", "Likelihood" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.Economics), global::ConfigGame.Economics.Parser, new[]{ "GoldToSilverExchangeRate", "InitialGold", "InitialSilver", "TokensForKills", "PostBattleAdditionalRewardInterval", "AdsFreeMultiplierFactor", "SilverKillCapPerSecond", "SilverKillCapInitial", "SilverEatSeedCapPerSecond", "SilverEatSeedCapInitial", "SilverActiveActionCapPerSecond", "SilverActiveActionCapInitial", "SilverMassSoakCapPerSecond", "SilverMassSoakCapInitial", "SilverPerMeter", "SilverKillMultiplier", "SilverSeedMultiplier", "SilverMassSoakMultiplier", "SilverActiveActionsMultiplier" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigAvatar), global::ConfigGame.ConfigAvatar.Parser, new[]{ "KillSeriesPeriod", "LeaveArenaDelay", "ClientDeathTimeout", "EatenSeedsSeriesPeriod", "LeaveArenaAdsDelay", "KillerMarkersCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.AccountProfile), global::ConfigGame.AccountProfile.Parser, new[]{ "ChangeRegionCooldown" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigTutorialType), global::ConfigGame.ConfigTutorialType.Parser, new[]{ "TutorialBlobTypId", "InvulnerabilityDefaultDuration" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigPopUpsType), global::ConfigGame.ConfigPopUpsType.Parser, new[]{ "UnlockBlobPopUpCooldownInSeconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigRateMe), global::ConfigGame.ConfigRateMe.Parser, new[]{ "IsActive", "BattlesCount", "RateMin", "CheckSocialLinked" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.TimeLimitBattleType), global::ConfigGame.TimeLimitBattleType.Parser, new[]{ "DefaultSessionTimeLimit", "PaymentSessionAdditionTime", "KillAdditionTime", "TimeKillCapPerSecond", "DecreasePerSecond" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.Grade), global::ConfigGame.Grade.Parser, new[]{ "GradeID", "Value", "Reward", "Data" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.GradeType), global::ConfigGame.GradeType.Parser, new[]{ "GradeTypeID", "Grades" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigGame.ConfigGame), global::ConfigGame.ConfigGame.Parser, new[]{ "BlobsConfig", "AccountRpg", "LadderConfig", "Economics", "ConfigAvatar", "AccountProfile", "ConfigEnergy", "ConfigDailyBonus", "ConfigDailyQuest", "SupportedRegions", "TutorialConfig", "PopUpsConfig", "RateMeConfig", "TimeLimitBattleType", "GradeTypes", "BattleType" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
