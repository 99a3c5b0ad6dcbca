/*
 * Builds, once, the protobuf file descriptor for the Version, ChangedFields, PData and PData2
 * messages and links each of them to its C# class. The static constructor decodes the embedded
 * descriptor bytes, resolves them against ten other file descriptors and stores the result.
 * Descriptor then returns that result to the message classes, which index into its MessageTypes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  /// <summary>Holder for reflection information generated from pdata.proto</summary>
  public static partial class PdataReflection {
    #region Descriptor

    /// <summary>File descriptor for pdata.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor always runs before this first read, so the field is already set.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static PdataReflection() {
      // The Base64 text is split over several lines and joined before it is decoded into the
      // serialized descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtwZGF0YS5wcm90bxIFcGRhdGEaDnNldHRpbmdzLnByb3RvGglhZHMucHJv",
            "dG8aC3N0YXRzLnByb3RvGg9pbnZlbnRvcnkucHJvdG8aDGNoZXN0cy5wcm90",
            "bxoUYmF0dGxlX3Jlc3VsdHMucHJvdG8aEHZpdGFsX2xvZ3MucHJvdG8aDmlu",
            "dm9pY2VzLnByb3RvGgx0b2tlbnMucHJvdG8aDWludml0ZXMucHJvdG8iFgoH",
            "VmVyc2lvbhILCgNWZXIYASABKA0iJgoNQ2hhbmdlZEZpZWxkcxIVCg1DaGFu",
            "Z2VkRmllbGRzGAEgAygNIt8CCgVQRGF0YRIrCg1DaGFuZ2VkRmllbGRzGAEg",
            "ASgLMhQucGRhdGEuQ2hhbmdlZEZpZWxkcxIfCgdWZXJzaW9uGAIgASgLMg4u",
            "cGRhdGEuVmVyc2lvbhIfCgdJbnZpdGVzGAMgASgLMg4ucGRhdGEuSW52aXRl",
            "cxIhCghTZXR0aW5ncxgEIAEoCzIPLnBkYXRhLlNldHRpbmdzEhcKA0FkcxgF",
            "IAEoCzIKLnBkYXRhLkFkcxIbCgVTdGF0cxgGIAEoCzIMLnBkYXRhLlN0YXRz",
            "EiMKCUludmVudG9yeRgHIAEoCzIQLnBkYXRhLkludmVudG9yeRIdCgZDaGVz",
            "dHMYCCABKAsyDS5wZGF0YS5DaGVzdHMSKwoNQmF0dGxlUmVzdWx0cxgJIAEo",
            "CzIULnBkYXRhLkJhdHRsZVJlc3VsdHMSHQoGVG9rZW5zGAogASgLMg0ucGRh",
            "dGEuVG9rZW5zInEKBlBEYXRhMhIfCgdWZXJzaW9uGAEgASgLMg4ucGRhdGEu",
            "VmVyc2lvbhIjCglWaXRhbExvZ3MYAiABKAsyEC5wZGF0YS5WaXRhbExvZ3MS",
            "IQoISW52b2ljZXMYAyABKAsyDy5wZGF0YS5JbnZvaWNlc0IKqgIHTVNQRGF0",
            "YWIGcHJvdG8z"));
      // Reading each dependency's Descriptor runs that class's static constructor first, so those
      // descriptors exist before this one is built from them. The outer GeneratedClrTypeInfo
      // passes null for file-level enums. The inner entries must follow the message order in the
      // descriptor, because Version.Descriptor reads index 0 and ChangedFields index 1. Each name
      // array lists that class's C# properties in field order, with null for oneofs, nested enums
      // and nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::TelteVio.SettingsReflection.Descriptor, global::TelteVio.AdsReflection.Descriptor, global::TelteVio.StatsReflection.Descriptor, global::TelteVio.InventoryReflection.Descriptor, global::TelteVio.ChestsReflection.Descriptor, global::TelteVio.BattleResultsReflection.Descriptor, global::TelteVio.VitalLogsReflection.Descriptor, global::TelteVio.InvoicesReflection.Descriptor, global::TelteVio.TokensReflection.Descriptor, global::TelteVio.InvitesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Version), global::TelteVio.Version.Parser, new[]{ "Ver" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.ChangedFields), global::TelteVio.ChangedFields.Parser, new[]{ "ChangedFields_" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.PData), global::TelteVio.PData.Parser, new[]{ "ChangedFields", "Version", "Invites", "Settings", "Ads", "Stats", "Inventory", "Chests", "BattleResults", "Tokens" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.PData2), global::TelteVio.PData2.Parser, new[]{ "Version", "VitalLogs", "Invoices" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
