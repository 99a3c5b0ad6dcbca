/*
 * Builds the protobuf file descriptor for geoip.proto at type initialization by decoding an
 * embedded base64 blob and pairing its two messages, a request and a response, with their CLR
 * classes and parsers. The Descriptor property only returns what the static constructor stored.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RenteRa {

  /// <summary>Holder for reflection information generated from geoip.proto</summary>
  public static class GeoipReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this once, before the first access to any static member, so Descriptor is
    /// populated when read.
    /// </summary>
    static GeoipReflection() {
      // The chunks are joined into one base64 string before decoding.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtnZW9pcC5wcm90bxIFZ2VvaXAiJgoVR2V0R2VvRGF0YUJ5SVBSZXF1ZXN0",
            "Eg0KBUVtcHR5GAEgASgJIt8BChZHZXRHZW9EYXRhQnlJUFJlc3BvbnNlEgoK",
            "AklQGAEgASgJEhMKC0NvdW50cnlDb2RlGAIgASgJEhMKC0NvdW50cnlOYW1l",
            "GAMgASgJEgwKBENpdHkYBCABKAkSDwoHWmlwQ29kZRgFIAEoCRIQCghUaW1l",
            "Wm9uZRgGIAEoCRIQCghMYXRpdHVkZRgHIAEoAhIRCglMb25naXR1ZGUYCCAB",
            "KAISEQoJTWV0cm9Db2RlGAkgASgEEhIKClJlZ2lvbkNvZGUYCiABKAkSEgoK",
            "UmVnaW9uTmFtZRgLIAEoCTJYCgVHZW9pcBJPCg5HZXRHZW9EYXRhQnlJUBIc",
            "Lmdlb2lwLkdldEdlb0RhdGFCeUlQUmVxdWVzdBodLmdlb2lwLkdldEdlb0Rh",
            "dGFCeUlQUmVzcG9uc2UiAEIKqgIHTVNHZW9pcGIGcHJvdG8z"));
      // The empty array means no imported files. Type infos must follow the descriptor's message
      // order, and the nulls mean no oneofs, enums or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RenteRa.GetGeoDataByIPRequest), global::RenteRa.GetGeoDataByIPRequest.Parser, new[]{ "Empty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenteRa.GetGeoDataByIPResponse), global::RenteRa.GetGeoDataByIPResponse.Parser, new[]{ "IP", "CountryCode", "CountryName", "City", "ZipCode", "TimeZone", "Latitude", "Longitude", "MetroCode", "RegionCode", "RegionName" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
