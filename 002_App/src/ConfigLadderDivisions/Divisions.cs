/*
 * Protobuf enum of ladder divisions, with None as the proto3 default.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigLadderDivisions {

  #region Enums
  public enum Divisions {
    [pbr::OriginalName("NONE")] None = 0,
    /// <summary>
    /// Divisions run from Diamond1 1 to Wood1 5 in declaration order, so comparing the numbers
    /// follows that order, and None 0 sits below all of them.
    /// </summary>
    [pbr::OriginalName("DIAMOND1")] Diamond1 = 1,
    [pbr::OriginalName("GOLD1")] Gold1 = 2,
    [pbr::OriginalName("SILVER1")] Silver1 = 3,
    [pbr::OriginalName("BRONZE1")] Bronze1 = 4,
    [pbr::OriginalName("WOOD1")] Wood1 = 5,
  }

  #endregion

}

#endregion Designer generated code
