/*
 * Protobuf enum of battle types; TypeDefault at 0 is the default value.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigArenaTypes {

  public enum BattleType {
    [pbr::OriginalNameAttribute("TYPE_DEFAULT")] TypeDefault = 0,
    [pbr::OriginalNameAttribute("TYPE_TIME_LIMIT")] TypeTimeLimit = 1,
  }

}
