#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigRewards {

  /// <summary>Holder for reflection information generated from config_rewards.proto</summary>
  public static class ConfigRewardsReflection {
    #region Descriptor
    /// <summary>File descriptor for config_rewards.proto</summary>
    public static pbr::FileDescriptor Descriptor {
		// Returns the field set by the static constructor; if that constructor throws, the runtime
		// raises a type-initialization error here instead of returning null.
		get { return descriptor; }
	}
    /// <summary>
    /// Written only once, inside the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once per application domain, under its own lock, before the first
    /// access to any static member.
    /// </summary>
    static ConfigRewardsReflection() {
      // The chunks are joined and then Base64-decoded into the serialized descriptor bytes, and
      // changing any chunk would make parsing fail when the type initializes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRjb25maWdfcmV3YXJkcy5wcm90bxIOY29uZmlnX3Jld2FyZHMiZgoFVG9r",
            "ZW4SEwoLdG9rZW5UeXBlSUQYASABKAkSDQoFY291bnQYAiABKA0SEAoIbWF4",
            "Q291bnQYAyABKA0SEQoJZXhwaXJlZEF0GAQgASgJEhQKDGV4cGlyZWRBZnRl",
            "chgFIAEoDSI9CgVDaGVzdBITCgtjaGVzdFR5cGVJRBgBIAEoDRINCgVjb3Vu",
            "dBgCIAEoDRIQCghtYXhDb3VudBgDIAEoDSI5CgNFcXMSEQoJZXFzVHlwZUlE",
            "GAEgASgNEg0KBWNvdW50GAIgASgNEhAKCG1heENvdW50GAMgASgNIkcKCkNv",
            "bnN1bWFibGUSGAoQY29uc3VtYWJsZVR5cGVJRBgBIAEoDRINCgVjb3VudBgC",
            "IAEoDRIQCghtYXhDb3VudBgDIAEoDSK2BAoGUmV3YXJkEhgKEGZyZWVSb3Vs",
            "ZXR0ZVJvbGwYASABKAUSEwoLZnJlZVJlc3Bhd24YAiABKAUSGQoRcmVvcGVu",
            "Q2hlc3RzQ291bnQYAyABKAUSDAoEZ29sZBgEIAEoBRIPCgdtYXhHb2xkGAUg",
            "ASgNEg4KBnNpbHZlchgGIAEoBRIRCgltYXhTaWx2ZXIYByABKA0SFwoPc2Nv",
            "cmVNdWx0aXBsaWVyGAggASgCEiUKBnRva2VucxgJIAMoCzIVLmNvbmZpZ19y",
            "ZXdhcmRzLlRva2VuEiAKA2VxcxgKIAMoCzITLmNvbmZpZ19yZXdhcmRzLkVx",
            "cxIvCgtjb25zdW1hYmxlcxgLIAMoCzIaLmNvbmZpZ19yZXdhcmRzLkNvbnN1",
            "bWFibGUSEwoLYmxvYlR5cGVJRHMYDCADKA0SJQoGY2hlc3RzGA0gAygLMhUu",
            "Y29uZmlnX3Jld2FyZHMuQ2hlc3QSGAoQc2lsdmVyTXVsdGlwbGllchgOIAEo",
            "AhIOCgZlbmVyZ3kYDyABKAUSFAoMY2hlc3RHcm91cElEGBAgASgNEhkKEWRv",
            "dWJsZVRva2Vuc0NvdW50GBEgASgFEg0KBW5vQWRzGBIgASgIEg0KBXBsdW1l",
            "GBMgASgIEhUKDXByZXN0aWdlQ3Jvd24YFCABKAgSHwoXcmVmZXJyZXJTY29y",
            "ZU11bHRpcGxpZXIYFSABKAISIAoYcmVmZXJyZXJTaWx2ZXJNdWx0aXBsaWVy",
            "GBYgASgCIjIKClJld2FyZExpc3QSJAoEbGlzdBgBIAMoCzIWLmNvbmZpZ19y",
            "ZXdhcmRzLlJld2FyZEIQqgINQ29uZmlnUmV3YXJkc2IGcHJvdG8z"));
      // The empty array means this descriptor imports no other proto files, and the outer null
      // means it declares no top-level enums. Each entry pairs a message class and its parser with
      // property names that must follow the descriptor's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRewards.Token), global::ConfigRewards.Token.Parser, new[]{ "TokenTypeID", "Count", "MaxCount", "ExpiredAt", "ExpiredAfter" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRewards.Chest), global::ConfigRewards.Chest.Parser, new[]{ "ChestTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRewards.Eqs), global::ConfigRewards.Eqs.Parser, new[]{ "EqsTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRewards.Consumable), global::ConfigRewards.Consumable.Parser, new[]{ "ConsumableTypeID", "Count", "MaxCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRewards.Reward), global::ConfigRewards.Reward.Parser, new[]{ "FreeRouletteRoll", "FreeRespawn", "ReopenChestsCount", "Gold", "MaxGold", "Silver", "MaxSilver", "ScoreMultiplier", "Tokens", "Eqs", "Consumables", "BlobTypeIDs", "Chests", "SilverMultiplier", "Energy", "ChestGroupID", "DoubleTokensCount", "NoAds", "Plume", "PrestigeCrown", "ReferrerScoreMultiplier", "ReferrerSilverMultiplier" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigRewards.RewardList), global::ConfigRewards.RewardList.Parser, new[]{ "List" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
