/*
 * Protobuf enum of client log priorities in ascending numeric order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigLogs {

  #region Enums
  public enum ClientLogPriority {
    /// <summary>
    /// Debug is 0, the proto3 default, so an unset priority decodes as Debug; Error 2 is the
    /// highest value.
    /// </summary>
    [pbr::OriginalName("DEBUG")] Debug = 0,
    [pbr::OriginalName("WARNING")] Warning = 1,
    [pbr::OriginalName("ERROR")] Error = 2,
  }

  #endregion

}

#endregion Designer generated code
