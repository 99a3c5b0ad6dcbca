/*
 * Builds the protobuf file descriptor for inventory.proto once and exposes it through a static
 * property. The static constructor decodes an embedded serialized descriptor, links it to the
 * ConfigRewards descriptor it depends on, and binds five message types (EquipmentEntry,
 * ConsumableEntry, SkillEntry, BlobEntry and Inventory) to their CLR classes, parsers and property
 * names for protobuf reflection.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace PData {

  /// <summary>Holder for reflection information generated from inventory.proto</summary>
  public static class InventoryReflection {

    #region Descriptor
    /// <summary>File descriptor for inventory.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before the first access, so a successful read is
      // never null; if construction throws, every later access raises TypeInitializationException.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static InventoryReflection() {
      // The string pieces are simply joined into one base64 text, so splitting them differs in
      // nothing; invalid base64 would throw FormatException here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9pbnZlbnRvcnkucHJvdG8SBXBkYXRhGhRjb25maWdfcmV3YXJkcy5wcm90",
            "byIyCg5FcXVpcG1lbnRFbnRyeRIRCgllcXNUeXBlSUQYASABKA0SDQoFY291",
            "bnQYAiABKA0iOgoPQ29uc3VtYWJsZUVudHJ5EhgKEGNvbnN1bWFibGVUeXBl",
            "SUQYASABKA0SDQoFY291bnQYAiABKA0iLAoKU2tpbGxFbnRyeRIPCgdza2ls",
            "bElEGAEgASgNEg0KBWdyYWRlGAIgASgNInUKCUJsb2JFbnRyeRIRCglibG9i",
            "SW52SUQYASABKA0SDAoEdHlwZRgCIAEoDRIhCgZza2lsbHMYAyADKAsyES5w",
            "ZGF0YS5Ta2lsbEVudHJ5EhQKDGluc3RhbGxlZEVxcxgEIAMoBRIOCgZpc1Jl",
            "bnQYBSABKAgiwQEKCUludmVudG9yeRIRCglibG9iSW52SUQYASABKA0SHwoF",
            "YmxvYnMYAiADKAsyEC5wZGF0YS5CbG9iRW50cnkSKAoNYWNjb3VudFNraWxs",
            "cxgDIAMoCzIRLnBkYXRhLlNraWxsRW50cnkSKQoKZXF1aXBtZW50cxgEIAMo",
            "CzIVLnBkYXRhLkVxdWlwbWVudEVudHJ5EisKC2NvbnN1bWFibGVzGAUgAygL",
            "MhYucGRhdGEuQ29uc3VtYWJsZUVudHJ5QgiqAgVQRGF0YWIGcHJvdG8z"));
      // Reading ConfigRewardsReflection.Descriptor runs that class's own initialization first. The
      // type entries are matched to the descriptor's messages by position and their name arrays to
      // fields in order, so reordering either breaks the binding; the trailing nulls mean no
      // oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigRewards.ConfigRewardsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.EquipmentEntry), global::PData.EquipmentEntry.Parser, new[]{ "EqsTypeID", "Count" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.ConsumableEntry), global::PData.ConsumableEntry.Parser, new[]{ "ConsumableTypeID", "Count" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.SkillEntry), global::PData.SkillEntry.Parser, new[]{ "SkillID", "Grade" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.BlobEntry), global::PData.BlobEntry.Parser, new[]{ "BlobInvID", "Type", "Skills", "InstalledEqs", "IsRent" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.Inventory), global::PData.Inventory.Parser, new[]{ "BlobInvID", "Blobs", "AccountSkills", "Equipments", "Consumables" }, null, null, null)
          }));
    }
    #endregion

  }
}
