/*
 * Protobuf-generated enums naming ad placements and the possible outcomes of an attempt to watch
 * an ad. Each member's number is its serialized value, and the attribute keeps the exact name from
 * the schema. The numbers run densely from 0 upward in both enums.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigAdsTypes {

  public enum AdsTypeID {
    /// <summary>
    /// AdsRoulette at 0 is also the default value, so a message whose placement field is unset
    /// reads as AdsRoulette.
    /// </summary>
    [pbr::OriginalNameAttribute("ADS_ROULETTE")] AdsRoulette = 0,
    [pbr::OriginalNameAttribute("ADS_RESPAWN")] AdsRespawn = 1,
    [pbr::OriginalNameAttribute("ADS_REOPEN_CHEST_REWARD")] AdsReopenChestReward = 2,
    [pbr::OriginalNameAttribute("ADS_FREE_CHEST")] AdsFreeChest = 3,
    [pbr::OriginalNameAttribute("ADS_DOUBLE_TOKENS")] AdsDoubleTokens = 4,
    [pbr::OriginalNameAttribute("ADS_POSTBATTLE_ADDITIONAL_REWARD")] AdsPostbattleAdditionalReward = 5,
    [pbr::OriginalNameAttribute("ADS_TRIPLE_QUEST_REWARD")] AdsTripleQuestReward = 6,
    [pbr::OriginalNameAttribute("ADS_FREE_MULTIPLIERS")] AdsFreeMultipliers = 7,
    [pbr::OriginalNameAttribute("ADS_BLOB_RENT")] AdsBlobRent = 8,
  }

  public enum AdsWatchResult {
    /// <summary>
    /// StartWatching at 0 is the default, so a message whose result field is unset reads as
    /// watching started rather than as any error. Ok at 1 is the only success value, and every
    /// value from 2 to 12 names a failure or an abort.
    /// </summary>
    [pbr::OriginalNameAttribute("START_WATCHING")] StartWatching = 0,
    [pbr::OriginalNameAttribute("OK")] Ok = 1,
    [pbr::OriginalNameAttribute("CONNECTION_ERROR")] ConnectionError = 2,
    [pbr::OriginalNameAttribute("DEVICE_NOT_SUPPORTED")] DeviceNotSupported = 3,
    [pbr::OriginalNameAttribute("ERROR_REQUESTING_ADS")] ErrorRequestingAds = 4,
    [pbr::OriginalNameAttribute("NULL_CONTEXT_REFERENCE")] NullContextReference = 5,
    [pbr::OriginalNameAttribute("SDK_NOT_STARTED")] SdkNotStarted = 6,
    [pbr::OriginalNameAttribute("SECURITY_TOKEN_NOT_PROVIDED")] SecurityTokenNotProvided = 7,
    [pbr::OriginalNameAttribute("UNABLE_TO_REQUEST_ADS")] UnableToRequestAds = 8,
    [pbr::OriginalNameAttribute("UNKNOWN_ERROR")] UnknownError = 9,
    [pbr::OriginalNameAttribute("NOT_AVAILABLE")] NotAvailable = 10,
    [pbr::OriginalNameAttribute("WATCHING_HAS_ERROR")] WatchingHasError = 11,
    [pbr::OriginalNameAttribute("WATCHING_CLOSE_ABORTED")] WatchingCloseAborted = 12,
  }

}
