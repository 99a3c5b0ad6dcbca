/*
 * Protobuf-generated message type enum whose OriginalName attributes keep the proto names; Default
 * is zero, so an unset field reads as Default.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Messages {

  #region Enums
  public enum MessagesType {
    [pbr::OriginalName("DEFAULT")] Default = 0,
    [pbr::OriginalName("SERVER_REBOOT")] ServerReboot = 1,
  }

  #endregion

}

#endregion Designer generated code
