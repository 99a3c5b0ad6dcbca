/*
 * Protobuf-generated enum of login kick reasons. The OriginalName attributes keep the wire names,
 * and GiveClientToFailure is zero, so it is the proto3 default when the field is unset.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace LoginKickedTypes {

  #region Enums
  public enum LoginKickedType {
    [pbr::OriginalName("GiveClientToFailure")] GiveClientToFailure = 0,
    [pbr::OriginalName("NoLoginQueue")] NoLoginQueue = 1,
    [pbr::OriginalName("WasActive")] WasActive = 2,
  }

  #endregion

}

#endregion Designer generated code
