/*
 * Protobuf enum of the four game shop categories, numbered 0 to 3.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigUiTypes {

  #region Enums
  public enum GameShopCategoryType {
    /// <summary>
    /// Gold is 0, the proto3 default, so an unset category decodes as Gold.
    /// </summary>
    [pbr::OriginalName("GOLD")] Gold = 0,
    [pbr::OriginalName("EXCHANGE")] Exchange = 1,
    [pbr::OriginalName("CONSUMABLE")] Consumable = 2,
    [pbr::OriginalName("UPGRADE")] Upgrade = 3,
  }

  #endregion

}

#endregion Designer generated code
