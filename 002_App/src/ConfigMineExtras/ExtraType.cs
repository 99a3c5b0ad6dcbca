/*
 * Protobuf enum sorting mine extras into four kinds, numbered 0 to 3.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigMineExtras {

  #region Enums
  public enum ExtraType {
    /// <summary>
    /// Passive is 0, the proto3 default, so an unset extra type decodes as Passive.
    /// </summary>
    [pbr::OriginalName("PASSIVE")] Passive = 0,
    [pbr::OriginalName("ACTIVE")] Active = 1,
    [pbr::OriginalName("INTERNAL")] Internal = 2,
    [pbr::OriginalName("DEBUF")] Debuf = 3,
  }

  #endregion

}

#endregion Designer generated code
