/*
 * Builds the protobuf file descriptor for the quest messages once per process and exposes it
 * through a static property. The static constructor turns embedded serialized descriptor bytes
 * into a FileDescriptor and binds each message to its CLR type, parser and property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PData {

  /// <summary>Holder for reflection information generated from quests.proto</summary>
  public static class QuestsReflection {
    #region Descriptor
    /// <summary>File descriptor for quests.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor, so the first access to this class builds
      // the descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static QuestsReflection() {
      // The Base64 text is the serialized descriptor; it must stay in step with the message
      // classes named below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxxdWVzdHMucHJvdG8SBXBkYXRhIjMKDVF1ZXN0UHJvZ3Jlc3MSEwoLcXVl",
            "c3RUeXBlSUQYASABKA0SDQoFdmFsdWUYAiABKA0ilAIKBlF1ZXN0cxIaChJ1",
            "bmlxdWVDYWNoZVR5cGVJRHMYASADKA0SHQoVY29tcGxldGVkUXVlc3RUeXBl",
            "SURzGAIgAygNEhwKFHJld2FyZGVkUXVlc3RUeXBlSURzGAMgAygNEhsKE2N1",
            "cnJlbnRRdWVzdFR5cGVJRHMYBCADKA0SGAoQYWRkaXRpb25hbFJld2FyZBgF",
            "IAMoDRImCghwcm9ncmVzcxgGIAMoCzIULnBkYXRhLlF1ZXN0UHJvZ3Jlc3MS",
            "EgoKbGFzdFVwZGF0ZRgHIAEoDRIWCg5tYXhRdWVzdFNlcmllcxgIIAEoDRIQ",
            "Cghpc05ld2JpZRgJIAEoCBIUCgxpc0Fkc1dhdGNoZWQYCiABKAhCCKoCBVBE",
            "YXRhYgZwcm90bzM="));
      // The empty array means no imported files. Types and property names must follow the message
      // and field order in the serialized data. The three trailing nulls mean no oneofs, nested
      // enums or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.QuestProgress), global::PData.QuestProgress.Parser, new[]{ "QuestTypeID", "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.Quests), global::PData.Quests.Parser, new[]{ "UniqueCacheTypeIDs", "CompletedQuestTypeIDs", "RewardedQuestTypeIDs", "CurrentQuestTypeIDs", "AdditionalReward", "Progress", "LastUpdate", "MaxQuestSeries", "IsNewbie", "IsAdsWatched" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
