/*
 * Protobuf enum of bullet behaviours numbered 0–4; Splash at 0 is the default an unset field
 * takes.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigBulletTypes {

  public enum BulletBehaviour {
    [pbr::OriginalNameAttribute("SPLASH")] Splash = 0,
    [pbr::OriginalNameAttribute("DIRECT")] Direct = 1,
    [pbr::OriginalNameAttribute("POISON")] Poison = 2,
    [pbr::OriginalNameAttribute("DISORIENTATION")] Disorientation = 3,
    [pbr::OriginalNameAttribute("PLASMABURST")] Plasmaburst = 4,
  }

}
