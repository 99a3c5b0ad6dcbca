/*
 * Protobuf enum of the two lightning kinds in ConfigMineExtras.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigMineExtras {

  #region Enums
  public enum LightningType {
    /// <summary>
    /// LightningSplit is 0, the proto3 default, so an unset lightning type reads as LightningSplit.
    /// </summary>
    [pbr::OriginalName("LIGHTNING_SPLIT")] LightningSplit = 0,
    [pbr::OriginalName("LIGHTNING_KNOCKMASS")] LightningKnockmass = 1,
  }

  #endregion

}

#endregion Designer generated code
