/*
 * Protobuf enum of logged operation kinds: opening or reopening chests, ads watched, external and
 * internal purchases, roulettes and referrals. 0 is reserved as the unset default. Values travel
 * as numbers, so existing numbers must not change.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MSConfigCommmon {

  #region Enums
  public enum LogOps {
    [pbr::OriginalName("LogOpReserved")] LogOpReserved = 0,
    [pbr::OriginalName("LogOpOpenChest")] LogOpOpenChest = 1,
    [pbr::OriginalName("LogOpReopenChest")] LogOpReopenChest = 2,
    [pbr::OriginalName("LogOpAdsWatched")] LogOpAdsWatched = 3,
    [pbr::OriginalName("LogOpExternalPurchase")] LogOpExternalPurchase = 4,
    [pbr::OriginalName("LogOpInternalPurchase")] LogOpInternalPurchase = 5,
    [pbr::OriginalName("LogOpRoulettes")] LogOpRoulettes = 6,
    [pbr::OriginalName("LogOpReferral")] LogOpReferral = 7,
  }

  #endregion

}

#endregion Designer generated code
