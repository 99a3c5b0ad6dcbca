/*
 * Protobuf enum classifying consumables for bots; None at 0 is both the default and the
 * no-category value.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigConsumableTypes {

  public enum TypeForBots {
    [pbr::OriginalNameAttribute("NONE")] None = 0,
    [pbr::OriginalNameAttribute("ATTACK")] Attack = 1,
    [pbr::OriginalNameAttribute("DEFENSE")] Defense = 2,
    [pbr::OriginalNameAttribute("START")] Start = 3,
  }

}
