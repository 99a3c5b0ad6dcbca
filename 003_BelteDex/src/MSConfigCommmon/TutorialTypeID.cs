/*
 * Protobuf enum identifying tutorials GoBattle, FirstRoulette, Facebook and SetName, numbered 1 to
 * 4. 0 is reserved as the unset default, and each C# name matches its OriginalName.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MSConfigCommmon {

  #region Enums
  public enum TutorialTypeID {
    [pbr::OriginalName("TutorialReserved")] TutorialReserved = 0,
    [pbr::OriginalName("GoBattle")] GoBattle = 1,
    [pbr::OriginalName("FirstRoulette")] FirstRoulette = 2,
    [pbr::OriginalName("Facebook")] Facebook = 3,
    [pbr::OriginalName("SetName")] SetName = 4,
  }

  #endregion

}

#endregion Designer generated code
