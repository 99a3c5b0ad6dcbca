/*
 * Protobuf enum of banner kinds, numbered 0 to 9 without gaps; FirstBlood at 0 is the default, and
 * a higher number means a later entry in the sequence.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigBannerTypes {

  public enum BannerSubType {
    [pbr::OriginalNameAttribute("FIRST_BLOOD")] FirstBlood = 0,
    [pbr::OriginalNameAttribute("DOMINATING")] Dominating = 1,
    [pbr::OriginalNameAttribute("KILLING_SPREE")] KillingSpree = 2,
    [pbr::OriginalNameAttribute("MEGA_KILL")] MegaKill = 3,
    [pbr::OriginalNameAttribute("WICKED_SICK")] WickedSick = 4,
    [pbr::OriginalNameAttribute("UNSTOPPABLE")] Unstoppable = 5,
    [pbr::OriginalNameAttribute("MONSTER_KILL")] MonsterKill = 6,
    [pbr::OriginalNameAttribute("GODLIKE")] Godlike = 7,
    [pbr::OriginalNameAttribute("BEYOND_GODLIKE")] BeyondGodlike = 8,
    [pbr::OriginalNameAttribute("HOLY_SHIT111")] HolyShit111 = 9,
  }

}
