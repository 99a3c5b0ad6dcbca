/*
 * Protobuf enum of asset kinds for logging, with 0 reserved as the unset default. Two C# names
 * differ from their wire names: Ilver carries LogAssetSilver and Kills carries LogAssetSkills, so
 * code matching by C# name must use those.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MSConfigCommmon {

  #region Enums
  public enum LogAssets {
    [pbr::OriginalName("LogAssetReserved")] LogAssetReserved = 0,
    [pbr::OriginalName("LogAssetGold")] LogAssetGold = 1,
    [pbr::OriginalName("LogAssetSilver")] Ilver = 2,
    [pbr::OriginalName("LogAssetTokens")] LogAssetTokens = 3,
    [pbr::OriginalName("LogAssetEqs")] LogAssetEqs = 4,
    [pbr::OriginalName("LogAssetChests")] LogAssetChests = 5,
    [pbr::OriginalName("LogAssetConsumables")] LogAssetConsumables = 6,
    [pbr::OriginalName("LogAssetUnits")] LogAssetUnits = 7,
    [pbr::OriginalName("LogAssetSkills")] Kills = 8,
    [pbr::OriginalName("LogAssetNoAds")] LogAssetNoAds = 9,
  }

  #endregion

}

#endregion Designer generated code
