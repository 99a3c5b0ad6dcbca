/*
 * Protobuf enum of three color IDs: Red 0, Green 1, Blue 2.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigColors {

  public enum ColorID {
    [pbr::OriginalNameAttribute("RED")] Red = 0,
    [pbr::OriginalNameAttribute("GREEN")] Green = 1,
    [pbr::OriginalNameAttribute("BLUE")] Blue = 2,
  }

}
