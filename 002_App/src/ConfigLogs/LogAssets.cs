/*
 * Protobuf enum naming the asset kinds that log entries refer to, numbered 0 to 19 with no gaps.
 * The numbers are what travel on the wire, so each existing value has to keep its number and new
 * assets go after 19.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigLogs {

  #region Enums
  public enum LogAssets {
    /// <summary>
    /// just reserve this value
    /// </summary>
    [pbr::OriginalName("ASSET_RESERVED")] AssetReserved = 0,
    /// <summary>
    /// Real assets start at 1, so an unset proto3 field, which decodes as 0, never reads as
    /// AssetGold.
    /// </summary>
    [pbr::OriginalName("ASSET_GOLD")] AssetGold = 1,
    [pbr::OriginalName("ASSET_SILVER")] AssetSilver = 2,
    [pbr::OriginalName("ASSET_TOKEN")] AssetToken = 3,
    /// <summary>
    /// The score and silver multipliers sit at 4 and 5, while their referrer counterparts sit apart
    /// at 18 and 19.
    /// </summary>
    [pbr::OriginalName("ASSET_SCORE_MULTIPLIER")] AssetScoreMultiplier = 4,
    [pbr::OriginalName("ASSET_SILVER_MULTIPLIER")] AssetSilverMultiplier = 5,
    [pbr::OriginalName("ASSET_FREE_ROULETTE_ROLL")] AssetFreeRouletteRoll = 6,
    [pbr::OriginalName("ASSET_REOPEN_CHESTS_COUNT")] AssetReopenChestsCount = 7,
    [pbr::OriginalName("ASSET_FREE_RESPAWN")] AssetFreeRespawn = 8,
    [pbr::OriginalName("ASSET_EQS")] AssetEqs = 9,
    [pbr::OriginalName("ASSET_CHESTS")] AssetChests = 10,
    [pbr::OriginalName("ASSET_CONSUMABLES")] AssetConsumables = 11,
    [pbr::OriginalName("ASSET_BLOB")] AssetBlob = 12,
    [pbr::OriginalName("ASSET_ENERGY")] AssetEnergy = 13,
    [pbr::OriginalName("ASSET_DOUBLE_TOKENS_COUNT")] AssetDoubleTokensCount = 14,
    [pbr::OriginalName("ASSET_NO_ADS")] AssetNoAds = 15,
    [pbr::OriginalName("ASSET_PLUME")] AssetPlume = 16,
    [pbr::OriginalName("ASSET_PRESTIGE_CROWN")] AssetPrestigeCrown = 17,
    [pbr::OriginalName("ASSET_REFERRER_SCORE_MULTIPLIER")] AssetReferrerScoreMultiplier = 18,
    [pbr::OriginalName("ASSET_REFERRER_SILVER_MULTIPLIER")] AssetReferrerSilverMultiplier = 19,
  }

  #endregion

}

#endregion Designer generated code
