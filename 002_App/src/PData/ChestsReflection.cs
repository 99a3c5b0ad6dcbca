/*
 * Builds the protobuf file descriptor for the chests schema once, in the static constructor, and
 * exposes it through a read-only property. The embedded bytes are parsed and bound to the
 * ChestEntry and Chests message classes, so reflection can map their fields by property name.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace PData {

  /// <summary>Holder for reflection information generated from chests.proto</summary>
  public static class ChestsReflection {

    #region Descriptor
    /// <summary>File descriptor for chests.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the class is first used; if parsing throws here, every later access fails
    /// with a TypeInitializationException.
    /// </summary>
    static ChestsReflection() {
      byte[] descriptorData = System.Convert.FromBase64String(
          string.Concat(
            "CgxjaGVzdHMucHJvdG8SBXBkYXRhIjAKCkNoZXN0RW50cnkSEwoLY2hlc3RU",
            "eXBlSUQYASABKA0SDQoFY291bnQYAiABKA0iQAoGQ2hlc3RzEiEKBmNoZXN0",
            "cxgBIAMoCzIRLnBkYXRhLkNoZXN0RW50cnkSEwoLbGFzdENoZXN0SUQYAiAB",
            "KA1CCKoCBVBEYXRhYgZwcm90bzM="));
      // The empty array means this schema imports no other descriptors; the type info entries map
      // to messages by position, so ChestEntry then Chests, with their property names, must follow
      // the schema's own order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.ChestEntry), global::PData.ChestEntry.Parser, new[]{ "ChestTypeID", "Count" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.Chests), global::PData.Chests.Parser, new[]{ "Chests_", "LastChestID" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
