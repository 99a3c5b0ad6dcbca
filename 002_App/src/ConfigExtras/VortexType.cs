/*
 * Enum of three vortex kinds for the ConfigExtras Protobuf schema; each OriginalName attribute
 * keeps the schema spelling that reflection maps to the C# member.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigExtras {

  #region Enums
  public enum VortexType {
    [pbr::OriginalName("VORTEX_IN")] VortexIn = 0,
    [pbr::OriginalName("VORTEX_OUT")] VortexOut = 1,
    [pbr::OriginalName("VORTEX_TELEPORT")] VortexTeleport = 2,
  }

  #endregion

}

#endregion Designer generated code
