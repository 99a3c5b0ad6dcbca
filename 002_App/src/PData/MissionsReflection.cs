/*
 * Builds the Protocol Buffers file descriptor for the SubMissionProgress and MissionProgress
 * message types once per process, so the protobuf runtime can reflect over them. The static
 * constructor decodes an embedded serialized descriptor and binds it to the CLR types, their
 * parsers and property names. Descriptor then hands out that single shared instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace PData {

  public static class MissionsReflection {
    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    static MissionsReflection() {
      // The Base64 chunks join into one string that decodes to the serialized descriptor bytes, so
      // they must stay in this order; malformed text makes decoding throw during type
      // initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5taXNzaW9ucy5wcm90bxIFcGRhdGEiSgoSU3ViTWlzc2lvblByb2dyZXNz",
            "EhUKDW1pc3Npb25UeXBlSUQYASABKA0SDQoFdmFsdWUYAiABKA0SDgoGdmFs",
            "dWUxGAMgASgNIqMBCg9NaXNzaW9uUHJvZ3Jlc3MSFQoNbWlzc2lvblR5cGVJ",
            "RBgBIAEoDRISCgpjb21wbGV0ZU0xGAIgASgIEhIKCmNvbXBsZXRlTTIYAyAB",
            "KAgSEgoKY29tcGxldGVNMxgEIAEoCBIQCghyZXdhcmRlZBgFIAEoCBIrCghw",
            "cm9ncmVzcxgGIAMoCzIZLnBkYXRhLlN1Yk1pc3Npb25Qcm9ncmVzc0IIqgIF",
            "UERhdGFiBnByb3RvMw=="));
      // The empty array declares that this descriptor imports no other files; the property-name
      // arrays must follow the message fields in descriptor order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.SubMissionProgress), global::PData.SubMissionProgress.Parser, new[]{ "MissionTypeID", "Value", "Value1" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.MissionProgress), global::PData.MissionProgress.Parser, new[]{ "MissionTypeID", "CompleteM1", "CompleteM2", "CompleteM3", "Rewarded", "Progress" }, null, null, null)
          }));
    }

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

  }
}

#endregion Designer generated code
