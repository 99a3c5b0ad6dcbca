/*
 * Protobuf enum naming extra objects for ConfigMineExtras. Its OriginalName spellings are
 * camelCase, unlike the uppercase ones in the sibling enums.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigMineExtras {

  #region Enums
  public enum ExtraObjectName {
    [pbr::OriginalName("knockMassField")] KnockMassField = 0,
    [pbr::OriginalName("lightningSplitPassive")] LightningSplitPassive = 1,
    /// <summary>
    /// Number is 2, the count of named extras declared before it.
    /// </summary>
    [pbr::OriginalName("number")] Number = 2,
  }

  #endregion

}

#endregion Designer generated code
