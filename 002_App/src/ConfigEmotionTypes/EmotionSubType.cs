/*
 * Protobuf enum of three emotion kinds; Smile at 0 is the default.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigEmotionTypes {

  public enum EmotionSubType {
    [pbr::OriginalNameAttribute("SMILE")] Smile = 0,
    [pbr::OriginalNameAttribute("HUNGRY")] Hungry = 1,
    [pbr::OriginalNameAttribute("FEAR")] Fear = 2,
  }

}
