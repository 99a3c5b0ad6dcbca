#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MSConfigCommmon {

  #region Enums
  /// <summary>
  /// Коды http ошибок могут быть любыми, кроме хардкодных реализованных разработчиками API
  /// https://en.wikipedia.org/wiki/List_of_HTTP_status_codes
  /// </summary>
  public enum HttpCustomError {
    /// <summary>
    /// An unset field decodes to Reserved. When parsed, numbers not listed here are kept as plain
    /// int casts of this enum.
    /// </summary>
    [pbr::OriginalName("HttpCustomErrorReserved")] Reserved = 0,
    /// <summary>
    /// /authenticate - контекст пользователя не найден
    /// </summary>
    [pbr::OriginalName("AuthUserNotFound")] AuthUserNotFound = 1,
    /// <summary>
    /// /authenticate - пользователь в бане
    /// </summary>
    [pbr::OriginalName("AuthUserBanned")] AuthUserBanned = 2,
    /// <summary>
    /// на стороне сервера не настроен какой-то обработчик/handlers
    /// </summary>
    [pbr::OriginalName("AuthUnknownMethod")] AuthUnknownMethod = 3,
    /// <summary>
    /// Values 4 to 19 are unassigned, so code must not assume these values are contiguous.
    /// </summary>
    [pbr::OriginalName("InvitesCodeNotFound")] InvitesCodeNotFound = 20,
  }

  #endregion

}

#endregion Designer generated code
