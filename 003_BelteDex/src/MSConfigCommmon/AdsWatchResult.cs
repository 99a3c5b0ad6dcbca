/*
 * Protobuf enum of ad-watch outcomes. OriginalName attributes keep the .proto spelling where the
 * C# name differs, e.g. OK becomes Ok and SDKNotStarted becomes SdknotStarted. Zero is the
 * reserved default that proto3 decodes for an absent field, so an unset value reads as Reserved
 * rather than as a real outcome. Values travel on the wire as numbers, so existing numbers must
 * not change.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MSConfigCommmon {

  #region Enums
  public enum AdsWatchResult {
    [pbr::OriginalName("AdsWatchResultReserved")] Reserved = 0,
    [pbr::OriginalName("OK")] Ok = 1,
    [pbr::OriginalName("ConnectionError")] ConnectionError = 2,
    [pbr::OriginalName("DeviceNotSupported")] DeviceNotSupported = 3,
    [pbr::OriginalName("ErrorRequestingAds")] ErrorRequestingAds = 4,
    [pbr::OriginalName("NullContextReference")] NullContextReference = 5,
    [pbr::OriginalName("SDKNotStarted")] SdknotStarted = 6,
    [pbr::OriginalName("SecurityTokenNotProvided")] SecurityTokenNotProvided = 7,
    [pbr::OriginalName("UnableToRequestAds")] UnableToRequestAds = 8,
    [pbr::OriginalName("UnknownError")] UnknownError = 9,
    [pbr::OriginalName("NotAvailable")] NotAvailable = 10,
    [pbr::OriginalName("WatchingHasError")] WatchingHasError = 11,
    [pbr::OriginalName("WatchingCloseAborted")] WatchingCloseAborted = 12,
    [pbr::OriginalName("StartWatching")] StartWatching = 13,
  }

  #endregion

}

#endregion Designer generated code
