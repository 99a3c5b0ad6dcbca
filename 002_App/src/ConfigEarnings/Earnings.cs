/*
 * Two protobuf enums: kinds of action, numbered 0–3, and kinds of earning, where Score at 0 is the
 * default and Silver is 1.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigEarnings {

  public enum ActionType {
    [pbr::OriginalNameAttribute("KILL")] Kill = 0,
    [pbr::OriginalNameAttribute("EAT_SEED")] EatSeed = 1,
    [pbr::OriginalNameAttribute("MASS_SOAK")] MassSoak = 2,
    [pbr::OriginalNameAttribute("ACTIVE_ACTIONS")] ActiveActions = 3,
  }

  public enum EarningType {
    [pbr::OriginalNameAttribute("SCORE")] Score = 0,
    [pbr::OriginalNameAttribute("SILVER")] Silver = 1,
  }

}
