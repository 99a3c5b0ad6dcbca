/*
 * Builds the protobuf file descriptor for config_initial_data.proto once, in the static
 * constructor, and exposes it through the Descriptor property. The serialized descriptor is
 * embedded as Base64 text, decoded to bytes, and handed to FromGeneratedCode together with the CLR
 * types it maps to: the InitialDataID enum and the ConfigInitialData message with its Data
 * property. Reading Descriptor runs the static constructor first, so callers never see the field
 * before it is set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigInitialData {

  /// <summary>Holder for reflection information generated from config_initial_data.proto</summary>
  public static class ConfigInitialDataReflection {
    #region Descriptor
    /// <summary>File descriptor for config_initial_data.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor; nothing else writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ConfigInitialDataReflection() {
      // The chunks are joined before decoding because together they form one Base64 text; decoding
      // throws FormatException if the joined text is not valid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chljb25maWdfaW5pdGlhbF9kYXRhLnByb3RvEhNjb25maWdfaW5pdGlhbF9k",
            "YXRhIoABChFDb25maWdJbml0aWFsRGF0YRI+CgRkYXRhGAEgAygLMjAuY29u",
            "ZmlnX2luaXRpYWxfZGF0YS5Db25maWdJbml0aWFsRGF0YS5EYXRhRW50cnka",
            "KwoJRGF0YUVudHJ5EgsKA2tleRgBIAEoDRINCgV2YWx1ZRgCIAEoDDoCOAEq",
            "vQMKDUluaXRpYWxEYXRhSUQSCQoFU1RBUlQQABIJCgVQREFUQRABEgkKBUJM",
            "T0JTEAISCgoGQVJFTkFTEAMSCwoHQlVMTEVUUxAEEgkKBVNFRURTEAUSCgoG",
            "RVhUUkFTEAYSCwoHQkFOTkVSUxAHEgsKB0tCT0RJRVMQCBIOCgpBVFRSSUJV",
            "VEVTEAkSCgoGU0tJTExTEAoSBwoDRVFTEAsSDAoIRU1PVElPTlMQDBIRCg1F",
            "WFRFUk5BTF9MT1RTEA0SEQoNSU5URVJOQUxfTE9UUxAOEg8KC0NPTlNVTUFC",
            "TEVTEA8SEAoMQUNISUVWRU1FTlRTEBASDAoITUlTU0lPTlMQERIPCgtDT05G",
            "SUdfR0FNRRASEgoKBlFVRVNUUxATEgoKBlRPS0VOUxAUEgkKBU1JTkVTEBUS",
            "DQoJR0FNRV9TSE9QEBYSDQoJUk9VTEVUVEVTEBcSEAoMVVBHUkFERV9TSE9Q",
            "EBgSCgoGQ0hFU1RTEBkSBwoDQURTEBoSCwoHTEFEREVSUxAbEgoKBk9GRkVS",
            "UxAcEgwKCFRVVE9SSUFMEB0SCwoHSU5WSVRFUxAeEgoKBk5VTUJFUhAfQhSq",
            "AhFDb25maWdJbml0aWFsRGF0YWIGcHJvdG8z"));
      // The empty array passes no dependency descriptors. The lone null in the nested-type array
      // stands for one nested type that has no generated CLR class.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ConfigInitialData.InitialDataID), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ConfigInitialData.ConfigInitialData), global::ConfigInitialData.ConfigInitialData.Parser, new[]{ "Data" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
