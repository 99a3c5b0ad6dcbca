/*
 * Protobuf enum of push-notification transports GCM, APNS and FCM, with 0 reserved as the unset
 * default. The C# names use Gcm, Apns and Fcm casing, while OriginalName keeps the upper-case wire
 * spelling.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MSConfigCommmon {

  #region Enums
  public enum NotificationsType {
    [pbr::OriginalName("NotificationsReserved")] NotificationsReserved = 0,
    [pbr::OriginalName("NotificationsPushTypeGCM")] NotificationsPushTypeGcm = 1,
    [pbr::OriginalName("NotificationsPushTypeAPNS")] NotificationsPushTypeApns = 2,
    [pbr::OriginalName("NotificationsPushTypeFCM")] NotificationsPushTypeFcm = 3,
  }

  #endregion

}

#endregion Designer generated code
